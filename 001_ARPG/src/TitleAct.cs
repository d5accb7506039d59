/*
 * Runs the title screen as a per-frame step machine. Update runs a one-time entry block whenever
 * m_step changes, then a per-step check: START moves to the logo step, the logo step moves on once
 * mLogoAct stops playing, and PRETITLE moves to WAIT after mShowButtonTime real-time seconds.
 * SetSkip, called from outside, jumps the logo and pre-title steps straight to WAIT and toggles
 * between WAIT and LINE_LOGIN. Each of those jumps locks the shared AppButtonManager, and the
 * entry blocks of PRETITLE, WAIT and LINE_LOGIN unlock it again. In WAIT, the buttons and BGM
 * depend on the UserStatus maintenance flag, and the banner is set up lazily and then updated
 * every frame.
 */
using UnityEngine;
using Dorbetor;

/// <summary>
/// タイトル起動アクション.
/// </summary>
public class TitleAct : Base
{
	// ステップ.
	private enum STEP
	{
		START,      // 開始.
		SEGALOGO,   // SEGAロゴ.

		PRETITLE,   // 現状独自ロゴみたいな扱い.

		WAIT,       // 待機.
		LINE_LOGIN, // ライン用ログイン選択画面.

		END,        // 終了.
		MAX
	};

	public GameObject m_goBtnInitial = null;
	public GameObject m_goBtnContinue = null;
	public GameObject m_goTouchScreen = null;
	public GameObject m_goChangePlatform = null;


	public GameObject m_appModule = null;
	public GameObject mMaintenance = null;
	public UILabel mAccountIdLbl = null;
	/// <summary>
	/// Also true in any step while the maintenance panel is active.
	/// </summary>
	public bool isWait { get { return m_step == STEP.WAIT || isMaintenance(); } }


	public Animation mLogoAct = null;
	public GameObject mPretitle = null;
	public Animation[] mSkipAnims = new Animation[3];
	public float mShowButtonTime = 5f; // SEGAロゴ経過何秒でメニューを出すか.

	private STEP m_step = STEP.START;
	/// <summary>
	/// Starts at MAX so the first Update sees a mismatch and runs START's entry block; after that
	/// it mirrors m_step.
	/// </summary>
	private STEP m_stepHis = STEP.MAX;
	/// <summary>
	/// Reset to zero on each step entry and grown by the frame deltaTime.
	/// </summary>
	private float m_stepTime = 0.0f;

	private NoahBannerUtility m_noahBanner;
	private readonly string ANIM_BG_NAME = "TitleBG01";
	private readonly string ANIM_LOGO_NAME = "TitleLogo01";
	private readonly string ANIM_LOGOEFF_NAME = "TitleAnim01";
	private readonly float SKIP_START_TIME = 7.0f;
	private readonly float DISABLE_SKIP_TIME = 2.0f;


	/// <summary>
	/// Absolute realtimeSinceStartup deadline. For example, entering PRETITLE at 12.0 with
	/// mShowButtonTime 5 gives 17.0, and WAIT begins on the first frame after that.
	/// </summary>
	private float mShowTitleTime = 0.0f;
	/// <summary>
	/// Forwards a click to Continue if it is active, otherwise to Initial; if neither is active,
	/// nothing happens.
	/// </summary>
	void SetSkipMainCode()         // ShortcutReceiverで利用.
	{
		if (m_goBtnContinue.activeSelf)
		{
			m_goBtnContinue.SendMessage("OnClick");
		}
		else if (m_goBtnInitial.activeSelf)
		{
			m_goBtnInitial.SendMessage("OnClick");
		}
	} // /
	void OnEnable()
	{
		m_goBtnInitial.SetActive(false);
		m_goBtnContinue.SetActive(false);
		m_goTouchScreen.SetActive(false);
		m_goChangePlatform.SetActive(false);

		// The label's own text is used as the format string, so its {0} placeholder receives the
		// ID.
		string accountId = string.Empty;
		accountId = Boot.GetAccountID(false);
		// An empty ID is not null, so it still goes through the format as an empty value.
		if (accountId != null)
		{
			mAccountIdLbl.text = string.Format(mAccountIdLbl.text, accountId);
		}
		else
		{
			mAccountIdLbl.text = string.Empty;
		}

		Log.i("TitleACt OnEnables");

	} // /
	// Update is called once per frame
	void Update()
	{
		// ステップ初回実行処理.
		if (m_step != m_stepHis)
		{
			Log.i("TitleAct Step:" + m_step);
			switch (m_step)
			{
				case STEP.START:
					if (!MonoSingleton<AppModuleScript>.Exists())
					{
						MonoSingleton<AppModuleScript>.GetInstance();
					}
					m_goBtnContinue.SetActive(true); // リーセットしたときのためにアトスタで立てておく.
					break;
				case STEP.SEGALOGO:
					break;
				case STEP.PRETITLE:
					mLogoAct.transform.Find("DorbetorLine").gameObject.SetActive(false);
					mPretitle.SetActive(true);

					mShowTitleTime = Time.realtimeSinceStartup + mShowButtonTime;

					AppButtonManager.getInstance().unlock();

					break;
				case STEP.WAIT:
					// Read once on entering WAIT, so a later change only shows after WAIT is
					// entered again, for example on returning from LINE_LOGIN.
					bool MT = Singleton<UserStatus>.GetInstance().isMaintenance;
					ShowNoah(true);
					showButtons(!MT);
					showLineLoginButton(false);
					mLogoAct.gameObject.SetActive(false);
					transform.Find("Title").gameObject.SetActive(true);
					// Stopped first so that re-entering WAIT restarts the title BGM, or leaves it
					// silent under maintenance.
					SoundManager.GetInstance().Stop(SoundManager.KEY_BGM);
					if (!MT)
					{
						SoundManager.GetInstance().PlayAb(SoundManager.KEY_BGM, SoundManager.VOL_BGM, "bgm_title02", true, SoundManager.PlayMode.Normal);
					}

					AppButtonManager.getInstance().unlock();
					
					break;
				case STEP.LINE_LOGIN:
					AppButtonManager.getInstance().unlock();
					showButtons(false);
					ShowNoah(false);
					break;
				case STEP.END:
					break;
			}
			m_stepHis = m_step;
			// Each step's time counts from its entry frame.
			m_stepTime = 0.0f;
		}

		// ステップ毎更新処理.
		switch (m_step)
		{
			case STEP.START:
				m_step = STEP.SEGALOGO;
				break;
			case STEP.SEGALOGO:
				// If the animation is already stopped, the pre-title begins on the very next
				// frame.
				if( !mLogoAct.isPlaying)
				{
					m_step = STEP.PRETITLE;
				}
				break;
			case STEP.PRETITLE:
				if( Time.realtimeSinceStartup > mShowTitleTime)
				{
					m_step = STEP.WAIT;
				}
				break;
			case STEP.WAIT:
				updateNoahBanner();
				break;
		}

		m_stepTime += Time.deltaTime;
	} // /

	/// <summary>
	/// Returns true only when moving from WAIT to LINE_LOGIN. Skipping the logo or pre-title hides
	/// the sword and orb effects and seeks the skip animations to their end.
	/// </summary>
	public bool SetSkip()         // ShortcutReceiverで利用.
	{
		bool result = false;
		switch (m_step)
		{
			case STEP.SEGALOGO:
			case STEP.PRETITLE:
				// Skipping from SEGALOGO never runs PRETITLE's entry block, so the pre-title
				// object is activated here.
				if (m_step == STEP.SEGALOGO)
				{
					mPretitle.SetActive(true);
				}
				m_step = STEP.WAIT;
			{
			Transform trans1 = mPretitle.transform.Find("PControl_Sword/move");
			if( trans1 != null)trans1.gameObject.SetActive(false);
				trans1 = mPretitle.transform.Find("PControl_Sword(1)/move");
				if( trans1 != null)trans1.gameObject.SetActive(false);
			}
				mPretitle.transform.Find("PControl_Orb/Orb/eff_light_ball").gameObject.SetActive(false);
				mPretitle.transform.Find("PControl_Orb/Orb/Particle System").gameObject.SetActive(false);
				foreach (Animation mSkipAnim in mSkipAnims)
				{
					// Sets each default clip's time to its length so it shows its final frame;
					// every array entry needs an animation with a clip.
					mSkipAnim[mSkipAnim.clip.name].time = mSkipAnim[mSkipAnim.clip.name].length;
				}

				// 中間待機をスキップさせて、
				// 一つ目のボタンを押させないようにする.
				AppButtonManager.getInstance().setLock();
				break;
			case STEP.WAIT:
				m_step = STEP.LINE_LOGIN;
				result = true;
				// WAIT's exit is locked here, and LINE_LOGIN's entry block unlocks it.
				AppButtonManager.getInstance().setLock();
				break;
			case STEP.LINE_LOGIN:
				m_step = STEP.WAIT;
				// Unlocked again by WAIT's entry block on the next frame.
				AppButtonManager.getInstance().setLock();
				break;
		}
		return result;
	} // /
	// フロー再構成後、ロム表示を押したらボタン表示だけはそのまま表示するよう.
	private bool mCloseRom = false;
	public void setCloseRom()
	{
		// Nothing in this class clears the flag once it is set.
		mCloseRom = true;
	}

	public void showButtons(bool show)
	{
		// With no account ID and mCloseRom unset, the first-start button follows show and Touch
		// Screen does the opposite. Otherwise, Touch Screen and its sprite follow show.
		if (!mCloseRom && string.IsNullOrEmpty(Boot.GetAccountID(false)))
		{
			transform.Find("Title/TitlePanel/Btn_FirstStart").gameObject.SetActive(show);
			transform.Find("Touch Screen").gameObject.SetActive(!show);
		}
		else
		{
			transform.Find("Touch Screen").gameObject.SetActive(show);
			transform.Find("Touch Screen/Sprite").gameObject.SetActive(show);
		}
		transform.Find("Title/BottomRight/BtnAgreement").gameObject.SetActive(show);
		transform.Find("Title/BottomRight/BtnTakeOver").gameObject.SetActive(show);
		transform.Find("Title/BottomRight/AcountID").gameObject.SetActive(show);
		transform.Find("Title/BottomLeft/BtnClearCache").gameObject.SetActive(show);
	}

	public void showLineLoginButton(bool show)
	{
		transform.Find("Title/TitlePanel/LineLogin").gameObject.SetActive(show);
		// Hiding the login button leaves Touch Screen as it is.
		if (show)
		{
			transform.Find("Touch Screen").gameObject.SetActive(true);
		}
	}

	public void SetSoundDebug()
	{
		Scene.LoadLevel("SoundDebug", false);
	}


	/// <summary>
	/// Returns the first line of Resources/revision.txt with "Revision: " removed; on any exception
	/// it writes to the console and returns empty.
	/// </summary>
	private string GetRevision()
	{
		string revision = string.Empty;

		try
		{
			string path = Application.dataPath + "/Resources/revision.txt";

			using (System.IO.StreamReader sr = new System.IO.StreamReader(path))
			{
				string data = sr.ReadLine();
				if (data != null)
				{
					revision = data.Replace("Revision: ", string.Empty);
				}
			}
		}
		catch (System.Exception ex)
		{
			System.Console.WriteLine("BuildProject.getRevision Error!");
			System.Console.WriteLine(ex.Message);
		}

		return revision;
	}

	// ----------------------------------------------
	// お知らせバナー
	// ----------------------------------------------
	private void InitNoahBanner()
	{
		// Returns without caching anything, so updateNoahBanner retries on every WAIT frame until
		// the module exists.
		if (!MonoSingleton<AppModuleScript>.Exists())
		{
			return;
		}

		if (m_noahBanner == null)
		{
			m_noahBanner = MonoSingleton<AppModuleScript>.GetInstance().getNoahBannerUtility();
			if (m_noahBanner == null)
			{
				Log.e("bannaer ERR");
			}
			else
			{
				Log.d("bannaer SET");
			}
		}

		if (m_noahBanner == null)
		{
			return;
		}
		// Size, effect, pivot and offset are applied on every successful call.
		m_noahBanner.BannerType = NoahUnity.Noah.BannerSize._320x250;
		m_noahBanner.BannerEffect = NoahUnity.Noah.BannerEffect.NONE;
		m_noahBanner.Pivot = NoahBannerUtility.PivotAlignment.BottomCenter;
		m_noahBanner.OffsetPos = new Vector2(0.0f, -12.0f);
	}

	private void updateNoahBanner()
	{
		if (m_noahBanner == null)
		{
			// The first call only initialises; updateBanner runs from the next frame on.
			InitNoahBanner();
			return;
		}
		m_noahBanner.updateBanner();
	}

	/// <summary>
	/// Static, and does nothing when the module or the banner is absent.
	/// </summary>
	public static void ShowNoah(bool show)
	{
		if (MonoSingleton<AppModuleScript>.Exists())
		{
			NoahBannerUtility banner = MonoSingleton<AppModuleScript>.GetInstance().getNoahBannerUtility();
			if (banner != null)
			{
				Log.d("ShowNoah " + show);
				if (show)
				{
					banner.enableBanner();
				}
				else
				{
					banner.disableBanner();
				}
			}
		}
	}


	// メンテナンス.
	public void openMaintenance()
	{
		mMaintenance.SetActive(true);
	}
	public bool isMaintenance()
	{
		return mMaintenance.activeSelf;
	}

	private bool mIsOpenWeb = false;
	public void OnClickMaintenanceDetail()
	{
		mIsOpenWeb = true;
	}

	/// <summary>
	/// One-shot flag: returns true once after a detail click, then false until the next click.
	/// </summary>
	public bool isOpenWeb()
	{
		bool mResult = mIsOpenWeb;
		mIsOpenWeb = false;
		return mResult;
	}

	public void OnClickMaintenanceUpdate()
	{
		Boot.reboot(Boot.Reboot.Logout);
	}

	// キャッシュ消去ボタンをタップしたとき
	public void OnClickClearCache()
	{
		CommonWindow container = MonoSingleton<CommonWindow>.GetInstance();
		// On confirm, clears the asset bundle cache and master data, then shows a confirmation
		// whose close unlocks the buttons. Cancel unlocks them directly.
		container.Open("ClearCacheSelRequest",
				() =>
				{
					AssetbundleLoader2.getInstance().clearCache();
		MonoSingleton<RequestManager>.GetInstance().RemoveMasterData();
				// キャッシュ消去確認正常メッセージ
				MonoSingleton<CommonWindow>.GetInstance().Open("ClearCacheCnfRequest"
					  , () =>
											{
												AppButtonManager.getInstance().unlock();
											}
					  , null
				);
			},//(一度消して遊んでみる）
		() =>
			{
				AppButtonManager.getInstance().unlock();
			}//（もどる）
		);
		// Runs after Open, replacing "[asver]" in the window body with the loader version.
		container.SetBodyReplace("[asver]", AssetbundleLoader2.getVersion());

	}

}
