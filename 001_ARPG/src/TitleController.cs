/*
 * Runs the title screen. A button choice sets the target scene, and once Boot reports finished,
 * Update starts a single request chain. With no saved account id it first registers the device and
 * stores the returned id, then logs in and loads the chosen scene. m_isRequesting stops Update
 * from sending again until a failure's error window is closed. Closing it also clears the choice,
 * so the player must press again.
 */
using UnityEngine;

/// <summary>
/// タイトルの流れ (TitleAct と同じオブジェクトに載る).
/// 起動(Boot)を待って、はじめから(アカウント登録→ログイン→最初のストーリー)、つづきから(ログイン→ホーム).
/// ログインがメンテナンス中ならタイトルのメンテナンス表示を出す.
/// </summary>
public class TitleController : MonoBehaviour
{
	private TitleAct m_titleAct = null;
	private string m_nextScene = null;		// 押したボタンの行き先 (Adventure: はじめから, Menu: つづきから).
	private bool m_isRequesting = false;	// 登録・ログインの応答待ち.

	void Awake()
	{
		m_titleAct = GetComponent<TitleAct>();
		Boot.Init();
	}

	// 起動を待って、アカウントが無ければ登録してからログイン.
	void Update()
	{
		// Does nothing until boot is done, a button has been pressed and no request is pending.
		if (!Boot.isFinishedBoot() || m_nextScene == null || m_isRequesting)
		{
			return;
		}
		// Set before sending so later frames skip while the reply is awaited; only the error
		// window's close handler clears it.
		m_isRequesting = true;
		if (Boot.GetAccountID(false) != null)
		{
			Login();
			return;
		}
		Send(CommonRegistAccountRequest.Create(SystemInfo.deviceUniqueIdentifier, Dcs.ServerConnector.getPlatformInt(), string.Empty), delegate(ServerWebResponse res)
		{
			Boot.SetAccountID(((CommonRegistAccountResponse)res).account_id);
			Login();
		});
	}

	// はじめから (Btn_FirstStart).
	public void OnClickInitial()
	{
		// The first choice stays; later presses are ignored until an error clears it.
		if (m_nextScene == null)
		{
			m_nextScene = "Adventure";
		}
	}

	// つづきから (Touch Screen). 待機中のタップで先へ進んだら、保存したアカウントでホームへ.
	public void OnClickContinue()
	{
		// Only when SetSkip returns true and an account is saved is Menu chosen; otherwise no
		// scene is set.
		if (m_titleAct.SetSkip() && Boot.GetAccountID(false) != null)
		{
			m_nextScene = "Menu";
		}
	}

	// ログインして次のシーンへ. 通ればメンテナンス中は解ける.
	void Login()
	{
		Send(LoginRequest.Create(Boot.GetAccountID(false), string.Empty, string.Empty, SystemInfo.deviceUniqueIdentifier, 0, Dcs.ServerConnector.getPlatformInt()), delegate(ServerWebResponse res)
		{
			Singleton<UserStatus>.GetInstance().isMaintenance = false;
			Dorbetor.Scene.LoadLevel(m_nextScene, false);
		});
	}

	// 送って、成功ならonOk. メンテナンス中ならメンテナンス表示、ほかの失敗はエラーウィンドウを出して閉じたらボタンに戻る.
	void Send(ServerWebRequestFunctions funcs, System.Action<ServerWebResponse> onOk)
	{
		ServerWebRequestFacade.Request(
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				onOk(ServerWebAccessManager.Instance(type).GetResponseData());
			},
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				ServerWebResponse res = ServerWebAccessManager.Instance(type).GetResponseData();
				if (res.IsMaintenance())
				{
					m_titleAct.openMaintenance();
					// Returns before the flags are cleared, so m_isRequesting stays set and Update
					// sends nothing more.
					return;
				}
				MonoSingleton<CommonWindow>.GetInstance().Open(res, delegate()
				{
					m_nextScene = null;
					m_isRequesting = false;
					if (!m_titleAct.isWait)
					{
						m_titleAct.SetSkip();
					}
				});
			},
			funcs);
	}
}
