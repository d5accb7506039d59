/// <summary>定型文</summary>
[System.Serializable]
public class SSvAutoWord
{
	public int id;
	public string title;
	public string msg;
	/// <summary>
	/// toggle is an int, not a bool.
	/// </summary>
	public int toggle;
}
