/// <summary>アバター</summary>
[System.Serializable]
public class SSvActor
{
	public long id;
	public int user_id;
	public string name;
	/// <summary>
	/// Appearance fields from gender through eye_color are integer codes, kept as plain ints rather
	/// than enums.
	/// </summary>
	public int gender;
	public int weapon_stdid;
	public int hair_style;
	public int hair_color;
	public int face_style;
	public int skin_color;
	public int eye_color;
}
