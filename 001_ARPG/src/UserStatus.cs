/// <summary>
/// プレイヤーとゲームの状態.
/// </summary>
public class UserStatus : Singleton<UserStatus>
{
	// メンテナンス中か(サーバからメンテナンスと返ったとき立つ).
	public bool isMaintenance = false;

	// ゲーム情報(アセットバンドルのサーバと版数).
	public GameData.Info gameInfo = null;
}
