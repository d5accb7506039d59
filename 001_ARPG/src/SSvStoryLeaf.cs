/// <summary>ストーリー一覧：話</summary>
[System.Serializable]
public class SSvStoryLeaf
{
	/// <summary>
	/// Leaf type shared by top, middle and bottom nodes.
	/// </summary>
	public string name;
	public int type;
	public int std_id;
	public string url;
}
