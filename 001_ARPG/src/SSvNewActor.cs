/// <summary>アバター登録結果</summary>
[System.Serializable]
public class SSvNewActor
{
	/// <summary>
	/// SSvEditActor holds these same three fields plus money.
	/// </summary>
	public SSvActor actor;
	public SSvEquipData equip;
	public SSvRewardData[] reward;
}
