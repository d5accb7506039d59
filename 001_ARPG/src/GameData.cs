/// <summary>
/// ゲーム全体の定義とデータ.
/// </summary>
public class GameData
{
	/// <summary>
	/// ゲーム情報.
	/// </summary>
	public class Info
	{
		public string assetbundleServer = string.Empty;	// アセットバンドルのサーバ(host:port)
		public int assetbundleVersion = 0;				// アセットバンドルの版数
	}
}
