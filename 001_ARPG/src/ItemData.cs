// 所持アイテム (ItemList の応答から作る).
public class ItemData
{
	// アイテムの種類 (サーバの type)
	public enum TYPE
	{
		/// <summary>
		/// Values are the server's type numbers, so they must not be renumbered.
		/// </summary>
		NORMAL = 1,
		BOOST = 2,
		ADDON_STONE = 3,
	}

	public int stdId;
	public TYPE type;
	public string name;
	public int num;
	public string flavorText;
	// アイコン(小)のファイル
	public string fileIconS;
}
