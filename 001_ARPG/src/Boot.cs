/*
 * Runs start-up once. It points Dorbetor.Http at the configured server, asks it through
 * Dcs.ServerConnector for the game server URL, and copies that URL into all four NetworkContext
 * URLs. A static step records progress: Init is ignored while a request is running or after
 * success, and a failure opens a window whose retry calls Init again. The class also keeps the
 * account ID in PlayerPrefs, and reboot resets the step so the next Init connects afresh.
 */
using UnityEngine;

/// <summary>
/// 起動処理.
/// 接続先サーバ(ip_addr)にDCSでゲームサーバのURLを問い合わせ、NetworkContextに入れる.
/// </summary>
public static class Boot
{
	public enum Reboot
	{
		Logout,	// ログアウトしてタイトルから.
	}

	private enum STEP
	{
		NONE,		// 未起動.
		CONNECT,	// 問い合わせ中.
		ERROR,		// 問い合わせ失敗.
		FINISHED,	// 起動済み.
	}

	// 接続先サーバ(host:port)を指定する環境変数.
	public const string SERVER_ADDR_ENV = "ARPG_SERVER_ADDR";
	private const string SERVER_ADDR_DEFAULT = "127.0.0.1:8080";

	// 端末に保存したアカウントID.
	private const string ACCOUNT_ID_KEY = "AccountID";

	private static STEP s_step = STEP.NONE;
	private static Dcs.ServerConnector s_connector = null;

	/// <summary>
	/// 接続先サーバ(host:port).
	/// </summary>
	public static string ip_addr
	{
		get
		{
			// An unset or empty environment variable falls back to the built-in default address.
			string addr = System.Environment.GetEnvironmentVariable(SERVER_ADDR_ENV);
			return string.IsNullOrEmpty(addr) ? SERVER_ADDR_DEFAULT : addr;
		}
	}

	/// <summary>
	/// 起動する. 起動中・起動済みなら何もしない.
	/// </summary>
	public static void Init()
	{
		if (s_step == STEP.CONNECT || s_step == STEP.FINISHED)
		{
			return;
		}
		// The step is set before the request, so a second Init during the request returns early.
		s_step = STEP.CONNECT;
		Dorbetor.Http.Init(Dorbetor.WWWConnector.Factory);
		Dorbetor.Http.base_url = "http://" + ip_addr + "/";
		s_connector = new Dcs.ServerConnector();
		s_connector.connections(OnConnected);
	}

	static void OnConnected(Dcs.ServerConnector.RetMes mes, Dcs.ServerConnector scon, int net_err_code)
	{
		if (mes != Dcs.ServerConnector.RetMes.SUCCESS)
		{
			Dorbetor.Log.e("Boot connect error:" + mes + " code:" + net_err_code);
			s_step = STEP.ERROR;
			// リトライで問い合わせ直す.
			MonoSingleton<CommonWindow>.GetInstance().Open("NetErrHttp", Init, null);
			return;
		}
		string url = scon.ResultBaseUrl;
		NetworkContext.baseURL = url;
		NetworkContext.chatURL = url;
		NetworkContext.commonURL = url;
		NetworkContext.rootURL = url;
		s_step = STEP.FINISHED;
	}

	public static bool isFinishedBoot()
	{
		return s_step == STEP.FINISHED;
	}

	/// <summary>
	/// 保存したアカウントID. 無ければ、作るなら作って保存、作らないならnull.
	/// </summary>
	public static string GetAccountID(bool isCreate)
	{
		// A stored ID is returned even when isCreate is true.
		if (PlayerPrefs.HasKey(ACCOUNT_ID_KEY))
		{
			return PlayerPrefs.GetString(ACCOUNT_ID_KEY);
		}
		if (!isCreate)
		{
			return null;
		}
		// Format N gives 32 hex digits without hyphens. The ID is saved at once, so later calls
		// return the same one.
		string id = System.Guid.NewGuid().ToString("N");
		PlayerPrefs.SetString(ACCOUNT_ID_KEY, id);
		PlayerPrefs.Save();
		return id;
	}

	/// <summary>
	/// サーバで登録したアカウントIDを保存する.
	/// </summary>
	public static void SetAccountID(string id)
	{
		PlayerPrefs.SetString(ACCOUNT_ID_KEY, id);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// 再起動. 接続をやり直す状態にしてタイトルへ.
	/// </summary>
	public static void reboot(Reboot type)
	{
		Dorbetor.Log.d("Boot reboot:" + type);
		// Going back to NONE is what lets the next Init run the server query again.
		s_step = STEP.NONE;
		s_connector = null;
		ServerWebAccessManager.s_Session = null;
		Dorbetor.Scene.LoadLevel("Title", false);
	}
}
