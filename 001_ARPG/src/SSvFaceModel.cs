/// <summary>顔モデル</summary>
[System.Serializable]
public class SSvFaceModel
{
	public int id;
	public string name;
	/// <summary>
	/// Same fields as SSvHairModel, except that there is no cloth_bone.
	/// </summary>
	public string model;
	public int gender;
}
