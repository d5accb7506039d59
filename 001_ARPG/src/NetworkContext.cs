/// <summary>
/// 接続先URL（起動時に設定される）。どれも "http://～/" の形で、末尾に "X.do" などを付けて使う
/// </summary>
public static class NetworkContext
{
	public static string baseURL;		// ゲームサーバ
	public static string chatURL;		// チャットサーバ
	public static string commonURL;		// 共通（アカウント・マスタ）
	public static string rootURL;		// 接続先URLの取得先（common/GetUrl）
}
