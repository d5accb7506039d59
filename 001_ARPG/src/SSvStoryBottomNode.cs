/// <summary>ストーリー一覧：下位ノード</summary>
[System.Serializable]
public class SSvStoryBottomNode
{
	public string name;
	/// <summary>
	/// Bottom nodes hold only leaves, so the tree ends here.
	/// </summary>
	public SSvStoryLeaf[] leaf;
}
