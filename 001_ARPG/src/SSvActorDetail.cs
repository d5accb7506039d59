/// <summary>アバター一覧の要素</summary>
[System.Serializable]
public class SSvActorDetail
{
	/// <summary>
	/// id has the same long type as SSvActor.id.
	/// </summary>
	public long id;
	public int weapon_stdid;
	public string name;
	public int atk;
	public int def;
	public int matk;
	public int mdef;
}
