/// <summary>ストーリー一覧：最上位ノード</summary>
[System.Serializable]
public class SSvStoryTopNode
{
	public string name;
	public SSvStoryLeaf[] leaf;
	/// <summary>
	/// Top nodes nest middle nodes, which nest bottom nodes.
	/// </summary>
	public SSvStoryMiddleNode[] node;
}
