/// <summary>髪モデル</summary>
[System.Serializable]
public class SSvHairModel
{
	public int id;
	public string name;
	public string model;
	public int gender;
	/// <summary>
	/// cloth_bone is the one field that SSvFaceModel lacks.
	/// </summary>
	public int cloth_bone;
}
