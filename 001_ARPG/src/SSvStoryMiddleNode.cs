/// <summary>ストーリー一覧：中位ノード</summary>
[System.Serializable]
public class SSvStoryMiddleNode
{
	public string name;
	public SSvStoryLeaf[] leaf;
	/// <summary>
	/// Children are bottom nodes, which carry only leaves.
	/// </summary>
	public SSvStoryBottomNode[] node;
}
