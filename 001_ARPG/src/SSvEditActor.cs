/// <summary>アバター編集結果</summary>
[System.Serializable]
public class SSvEditActor
{
	/// <summary>
	/// Same actor, equip and reward fields as SSvNewActor, plus money.
	/// </summary>
	public SSvActor actor;
	public SSvEquipData equip;
	public SSvRewardData[] reward;
	public int money;
}
