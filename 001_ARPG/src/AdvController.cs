/*
 * Plays a scripted story scene set before or after a dungeon, or during the intro, and then moves
 * on to the next scene. Update runs a step machine. Entry actions fire once when m_step changes,
 * and in the same frame the machine polls that step's exit condition. Requests go through
 * RequestManager, and a step counts them as done when GetIsRequesting is false. After the data
 * arrives and is sorted, UpdateMain runs one AdvData.Data command per index on five AdvChara slots
 * and the AdvMesWindow, advancing on timers or on taps through OnClick. Static fields set before
 * the scene loads choose how it ends: matching, a return scene or a follow-up scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AdvController : Base
{
	// 定数
	enum ASSET_LOC
	{
		RIGHT	= 0,
		CENTER,
		LEFT,
		PIC,
		BG,

		MAX
	};
	// ステップ
	enum STEP
	{
		NO = 0,
		INIT,

		CMN_REQ,			// マスターデータリクエスト
		DATA_REQ,			// データリクエスト
		RESOURCE_REQ,	// リソースリクエスト

		MAIN,					// メイン
		MATCHING,			// マッチング
		END_PENDING,	// 終了待機
		END,					// 終了

		MAX
	};
	// メンバ変数
	public static int m_dungeonId;	// クエストID
	/// <summary>
	/// Static like m_dungeonId and m_advType, so the calling scene can set it before this one
	/// loads. END_PENDING clears whichever back flag it acts on, and while either flag is set a
	/// pre-dungeon story ends without matching.
	/// </summary>
	public static bool m_backToStorySel;// ストーリーセレクト戻りフラグ
	public static bool m_backToMenu;// メニュー戻りフラグ
	/// <summary>
	/// Instance copy of the static id, taken when the component is constructed; the logic here
	/// reads only the static field.
	/// </summary>
	public int m_dungeonIdSetter = m_dungeonId;
	public static AdvData.TYPE m_advType = AdvData.TYPE.BEFORE_DUNGEON;	// イベントタイプ
	public AdvData.TYPE m_advTypeSetter = m_advType;
	public GameObject m_goEffRoot;				// エフェクトRootオブジェクト
	PrefabAssetCallBack m_effCb;
	public Animation m_animCurtain;				// カーテンアニメーション
	public GameObject m_goIndicator;			// ローディングインジケータ
	public GameObject m_goIndTouchGuard;	// タッチガード
	/// <summary>
	/// Compared with m_stepHis every frame, and a change runs that step's entry actions exactly
	/// once.
	/// </summary>
	STEP m_step;													// シーケンス
	STEP m_stepHis = STEP.NO;
	public List<AdvChara> m_charas;				// キャラクタ情報
	public AdvMesWindow m_mesWindow;			// メッセージウィンドウ
	public GameObject m_goBtnSkip;			// スキップボタン
	/// <summary>
	/// Index into the sorted m_datas. m_advStepHis trails it, so a new index runs its command once.
	/// </summary>
	int m_advStep;							// アドベンチャー開始時ステップ
	int m_advStepHis = -1;					// アドベンチャー前フレームステップ
	float m_advStepTime;					// アドベンチャー開始時間
	/// <summary>
	/// Real time at which the current command may advance. It starts at the step's start time, and
	/// each timed command adds its duration.
	/// </summary>
	float m_advStepEndTime;					// アドベンチャー終了時間
	bool m_isAdvStepExec;					// アドベンチャー開始フラグ
	/// <summary>
	/// Set by BGM_CONTINUE; it keeps the BGM playing when END_PENDING would otherwise stop it.
	/// </summary>
	bool m_isBgmContinue = false;
	List<AdvData.Data> m_datas = null;			// アドベンチャーデータ
	/// <summary>
	/// Default values only; entering MAIN overwrites both from the AdvScaleBig and AdvScaleSmall
	/// text resources.
	/// </summary>
	float m_scaleBig = 1.25f;				// 拡大率
	float m_scaleSmall = 0.8f;				// 縮小率
	/// <summary>
	/// For this dungeon, a normally entered pre-dungeon story also requests the player dungeon and
	/// card stock, and MATCHING sets up a single-player run.
	/// </summary>
	int FIRST_DUNGEON = 10101;				// 初回クエストID
	/// <summary>
	/// Number of charaCreateData entries already handed to the loader by PreloadCharaCreateAssets.
	/// </summary>
	int m_nbPreload = 0;
	/// <summary>
	/// Seconds during which some slot has been requesting; the indicator appears only after
	/// CONNECT_DISP_TIME.
	/// </summary>
	float m_requestTime = 0.0f;
	private readonly float CONNECT_DISP_TIME = 0.5f;		// 接続中表示間隔
	string mNextSceneName;					// 遷移先シーン名
	/// <summary>
	/// MaxValue means no scene change is pending; LoadLevel sets it to a time in the future.
	/// </summary>
	float mNextSceneDelay = float.MaxValue;	// 遷移時刻
	
	// プロパティ
	public bool isEnd { get {
		// True only during END_PENDING; END and every earlier step report false.
		return m_step == STEP.END_PENDING; 
	}}
	
	/// <summary>
	/// 生成コンストラクタ.
	/// </summary>
	void Awake()
	{
		Boot.Init();
		// The window and the skip button stay hidden until data is ready. DATA_REQ shows the
		// button and RESOURCE_REQ activates the window.
		m_mesWindow.gameObject.SetActive( false );
		m_goBtnSkip.SetActive( false );
	}
	
	// 初期化
	void Start()
	{
		GamepadInput.Start();
		// Gamepad select presses the skip button when it is shown, and any key acts as a tap
		// through OnClick.
		KeyboardGamepad.set(new KeyboardGamepad.Event
		{
			mSelectBtnCb = SetReturnBtnCode,
			mAnyKeyCb = SetAnyKeyCode
		});
	}
	
  /// <summary>
	/// 戻りボタンから押し出されたイベント.
	/// </summary>
	void SetReturnBtnCode()
	{
		if( m_goBtnSkip.activeInHierarchy )
		{
			// Forwards to the skip button's own OnClick only while it is active, so select does
			// nothing during loading or matching.
			m_goBtnSkip.SendMessage("OnClick");
		}
	}
	/// <summary>
	/// 何かボタンから押し出されたイベント.
	/// </summary>
	void SetAnyKeyCode()
	{
		// Goes through this object's OnClick, which ignores the key unless MAIN is waiting for a
		// tap on a started command.
		SendMessage("OnClick");
	}

	// 有効化時
	void OnEnable()
	{
		// Enabling the component restarts the sequence from INIT and hides the curtain and the
		// effect root.
		m_step = STEP.INIT;
		m_animCurtain.gameObject.SetActive( false );
		m_goEffRoot.SetActive( false );
	}
	
	// 更新
	void Update()
	{
		// Nothing runs until Boot reports finished, not even a pending delayed scene load.
		if(!Boot.isFinishedBoot()) return;

		// 前フレームと比較
		if( m_step != m_stepHis )
		{
			m_stepHis = m_step;
			switch( m_step )
			{
			case STEP.NO:						break;
			// INIT has no work of its own. Switching here makes CMN_REQ's entry actions run on the
			// next frame.
			case STEP.INIT:	m_step = STEP.CMN_REQ;		break;
			case STEP.CMN_REQ:
				m_goIndicator.SetActive( true );
				RequestManager reqMgr = MonoSingleton<RequestManager>.GetInstance();
				// Master data and player state are requested only when master data is missing.
				// Otherwise CMN_REQ just waits for the other systems to become ready.
				if( !reqMgr.GetIsEnableMasterData() )
				{
					reqMgr.RequestMasterData();
					reqMgr.RequestSeqTutorial();
					reqMgr.RequestPlayerBasic();
					reqMgr.RequestPlayerState();
					reqMgr.RequestPlayerActors();
					// initPurchase is called only when no AppModuleScript instance exists yet.
					if( !MonoSingleton<AppModuleScript>.Exists() )
					{
						MonoSingleton<AppModuleScript>.GetInstance().initPurchase();
					}
				}
				break;
			case STEP.DATA_REQ:
				// Cleared first, so that after the request a null value means this story has no
				// data rather than stale data from before.
				Singleton<UserStatus>.GetInstance().advData = null;
				MonoSingleton<RequestManager>.GetInstance().RequestCurrentActor();
				MonoSingleton<RequestManager>.GetInstance().RequestAdvData( m_dungeonId, m_advType );
				// Only the first pre-dungeon story, entered normally, fetches its dungeon and card
				// stock. MATCHING later reads that dungeon from playerDungeon.
				if( m_advType == AdvData.TYPE.BEFORE_DUNGEON && m_dungeonId == FIRST_DUNGEON && !m_backToStorySel && !m_backToMenu )
				{
					MonoSingleton<RequestManager>.GetInstance().RequestPlayerDungeon( FIRST_DUNGEON, 0, 0 );
					MonoSingleton<RequestManager>.GetInstance().RequestCardStock();
				}
				break;
			case STEP.RESOURCE_REQ:	break;
			case STEP.MAIN:
				m_goIndicator.SetActive( false );
				m_goIndTouchGuard.SetActive( false );
				// Intro stories start the chained preload of character creation assets, unless
				// they are returning to story select.
				if( m_advType == AdvData.TYPE.INTRO || m_advType == AdvData.TYPE.INTRO2 )
				{
					if( !m_backToStorySel ) PreloadCharaCreateAssets( null );
				}
				// float.Parse throws if the text is missing or not a number, which stops the rest
				// of this entry step.
				m_scaleBig = float.Parse( Singleton<TextResourceManager>.GetInstance().GetTextOrg( "AdvScaleBig" ) );
				m_scaleSmall = float.Parse( Singleton<TextResourceManager>.GetInstance().GetTextOrg( "AdvScaleSmall" ) );
				break;
			case STEP.MATCHING:
				if( m_advType == AdvData.TYPE.BEFORE_DUNGEON )
				{
					if( m_dungeonId == FIRST_DUNGEON )
					{
						// The first dungeon gets single-player matching with ticket 0 and no user
						// list before the matching menu is created.
						ActionSettings.matchingType = Matching.ConnectType.SINGLE;
						ActionSettings.ticketId = 0;
						ActionSettings.setDungeon(Singleton<UserStatus>.GetInstance().playerDungeon);
						ActionSettings.setUserList(null);
					}
				}
				m_goIndicator.SetActive( true );
				m_goBtnSkip.SetActive( false );
				// MATCHING's poll waits for MenuMatching to report HAS_CONNECTION, then moves on
				// to END_PENDING.
				MenuMatching.Create( "Adv" );
				break;
			case STEP.END_PENDING:
				// Starts hiding all five slots, over 1s for the background and 0.5s for the
				// others. END_PENDING's poll waits until no slot is still active.
				m_charas[ (int)ASSET_LOC.RIGHT ].SetHide( 0.5f, false );
				m_charas[ (int)ASSET_LOC.LEFT ].SetHide( 0.5f, false );
				m_charas[ (int)ASSET_LOC.CENTER ].SetHide( 0.5f, false );
				m_charas[ (int)ASSET_LOC.PIC ].SetHide( 0.5f, false );
				m_charas[ (int)ASSET_LOC.BG ].SetHide( 1.0f, false );
				m_mesWindow.SetHide();
				m_goBtnSkip.SetActive( false );
				if( m_isBgmContinue == false ) SoundManager.GetInstance().Stop( SoundManager.KEY_BGM );
				m_goEffRoot.SetActive( false );
				break;
			}
		}
		switch( m_step )
		{
		case STEP.NO:							break;
		case STEP.CMN_REQ:
			// Moves to DATA_REQ once the common window and the text resources are ready and no
			// request is pending.
			if( m_stepHis == STEP.CMN_REQ && MonoSingleton<CommonWindow>.GetInstance().isReady == true &&
				MonoSingleton<RequestManager>.GetInstance().GetIsRequesting() == false &&
				Singleton<TextResourceManager>.GetInstance().isReady == true )
			{
				m_step = STEP.DATA_REQ;
			}
			break;
		case STEP.DATA_REQ:
			if( MonoSingleton<RequestManager>.GetInstance().GetIsRequesting() == false )
			{
				m_datas = Singleton<UserStatus>.GetInstance().advData;
				Dorbetor.Log.d("<color=hite>advPart datas(" + ( (m_datas == null)? "null":m_datas.Count.ToString() ) + ")</color>");
				// With no data, a normally entered pre-dungeon story goes straight to matching and
				// every other story ends.
				if( m_datas == null || m_datas.Count == 0 )
				{
					if( m_advType == AdvData.TYPE.BEFORE_DUNGEON && !m_backToStorySel && !m_backToMenu )
					{
						m_step = STEP.MATCHING;
					}
					else
					{
						m_step = STEP.END_PENDING;
					}
				}
				else
				{
					Singleton<UserStatus>.GetInstance().playerStoryViews = null;
					// Orders the commands by ascending step field; for example, steps 3, 1, 2 play
					// as 1, 2, 3.
					m_datas.Sort( ( AdvData.Data a, AdvData.Data b ) => {
						return a.step - b.step;
					} );
					m_goBtnSkip.SetActive( true );
					m_step = STEP.RESOURCE_REQ;
				}
			}
			break;
		case STEP.RESOURCE_REQ:
			// Waits until requests and asset bundle loading have both finished (LoadingRemain is
			// 0) before showing the window.
			if( MonoSingleton<RequestManager>.GetInstance().GetIsRequesting() == false && AssetbundleLoader.getInstance().LoadingRemain() == 0.0f )
			{
				m_mesWindow.gameObject.SetActive( true );
				m_step = STEP.MAIN;
			}
			break;
		case STEP.MAIN:							UpdateMain();										break;
		case STEP.MATCHING:
			if( MenuMatching.GetState() == MenuMatching.STATE.HAS_CONNECTION )
			{
				m_goIndicator.SetActive( false );
				m_step = STEP.END_PENDING;
			}
			break;
		case STEP.END_PENDING:
			// Routes only after every slot, background included, has finished its hide.
			bool endflg = true;
			for( int i = 0; i < (int)ASSET_LOC.MAX; ++i )
			{
				if( m_charas[i].isAct )
				{
					endflg = false;
				}
			}
			if( endflg )
			{
				// Return flags come first; otherwise the next scene is chosen by the story type.
				if( m_backToStorySel)
				{
					m_backToStorySel = false;
					LoadLevel("StorySel");

				}
				else if(m_backToMenu)
				{
					m_backToMenu = false;
					LoadLevel("Menu");
				}
				else
				{
					if( m_advType == AdvData.TYPE.BEFORE_DUNGEON )
					{
						// マッチング開始
						MenuMatching.SetActionScene();
						// Returns before the END assignment, so the step stays END_PENDING and
						// isEnd stays true.
						return;
					}
					else if( m_advType == AdvData.TYPE.AFTER_DUNGEON )
					{
						UserStatus userStatus = Singleton<UserStatus>.GetInstance();
						// Players whose tutorialStep is below 13 go straight to Menu, without
						// LoadLevel's delay.
						if( userStatus.playerBasic.tutorialStep < 13 )
						{
							Dorbetor.Scene.LoadLevel("Menu", false);
						}
						else if( Singleton<UserStatus>.GetInstance().mActionToGacha )
						{
							LoadLevel("Gacha");
						}
						else
						{
							MeetingRoom.ReturnToMap( true );
						}
					}
					else if( m_advType == AdvData.TYPE.INTRO )
					{
						// Writes tutorial step 1 before moving to character creation.
						MonoSingleton<RequestManager>.GetInstance().RequestOrderWriteTutorialStep( null, 1, true );
						LoadLevel("CharaCreation");
					}
					else if( m_advType == AdvData.TYPE.INTRO2 )
					{
						LoadLevel("Gacha");
					}
				}
				// END has no entry or poll action, so the sequence stops here, but a pending
				// LoadLevel still fires.
				m_step = STEP.END;
			}
			break;
		}
		// Carries out the change that LoadLevel scheduled once Time.time passes it. While
		// mNextSceneDelay is MaxValue this never fires.
		if( mNextSceneDelay < Time.time )
		{
			Dorbetor.Scene.LoadLevel( mNextSceneName, false );
		}
	}

	// 遅延シーン遷移
	void LoadLevel( string sceneName )
	{
		// Shows the indicator and schedules the change 0.3s ahead; Update performs it.
		mNextSceneName = sceneName;
		m_goIndicator.SetActive( true );
		mNextSceneDelay = Time.time + 0.3f;
	}

	// メイン
	void UpdateMain()
	{
		// m_advStep must be below m_datas.Count here. The end check at the bottom leaves MAIN once
		// the index passes the last command.
		AdvData.Data advData = m_datas[ m_advStep ];
		// A command runs once per index; later frames only check whether it has finished.
		if( m_advStep != m_advStepHis )
		{
			// 新規更新
			m_advStepTime = Time.realtimeSinceStartup;
			// Timed commands add their duration below. Other commands leave the end time at the
			// start, so they can advance as soon as nothing else blocks them.
			m_advStepEndTime = m_advStepTime;
			m_advStepHis = m_advStep;
			// イベント開始
			switch( advData.cmd )
			{
			case AdvData.CMD.SHOW_RIGHT:
				// Showing or changing a character calls SetEnable(false) on the other two
				// character positions, and SHOW_MES sets all three back to true.
				m_charas[(int)ASSET_LOC.RIGHT].SetShow( advData.texture, advData.isTexRev, true );
				m_charas[(int)ASSET_LOC.CENTER].SetEnable( false );
				m_charas[(int)ASSET_LOC.LEFT].SetEnable( false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.SHOW_LEFT:
				m_charas[(int)ASSET_LOC.LEFT].SetShow( advData.texture, advData.isTexRev, true );
				m_charas[(int)ASSET_LOC.RIGHT].SetEnable( false );
				m_charas[(int)ASSET_LOC.CENTER].SetEnable( false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.SHOW_CENTER:
				m_charas[(int)ASSET_LOC.CENTER].SetShow( advData.texture, advData.isTexRev, true );
				m_charas[(int)ASSET_LOC.RIGHT].SetEnable( false );
				m_charas[(int)ASSET_LOC.LEFT].SetEnable( false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.SHOW_PIC:
				m_charas[(int)ASSET_LOC.PIC].SetShow( advData.texture, advData.isTexRev, false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.SHOW_MES:
				m_charas[(int)ASSET_LOC.RIGHT].SetEnable( true );
				m_charas[(int)ASSET_LOC.CENTER].SetEnable( true );
				m_charas[(int)ASSET_LOC.LEFT].SetEnable( true );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.CHANGE_RIGHT:
				m_charas[(int)ASSET_LOC.RIGHT].SetChange( advData.texture, advData.isTexRev, true );
				m_charas[(int)ASSET_LOC.LEFT].SetEnable( false );
				m_charas[(int)ASSET_LOC.CENTER].SetEnable( false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.CHANGE_LEFT:
				m_charas[(int)ASSET_LOC.LEFT].SetChange( advData.texture, advData.isTexRev, true );
				m_charas[(int)ASSET_LOC.RIGHT].SetEnable( false );
				m_charas[(int)ASSET_LOC.CENTER].SetEnable( false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.CHANGE_CENTER:
				m_charas[(int)ASSET_LOC.CENTER].SetChange( advData.texture, advData.isTexRev, true );
				m_charas[(int)ASSET_LOC.RIGHT].SetEnable( false );
				m_charas[(int)ASSET_LOC.LEFT].SetEnable( false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.CHANGE_PIC:
				m_charas[(int)ASSET_LOC.PIC].SetChange( advData.texture, advData.isTexRev, false );
				m_mesWindow.SetName( advData.charaName );
				break;
			case AdvData.CMD.HIDE_RIGHT:
				m_charas[(int)ASSET_LOC.RIGHT].SetHide( 0.5f, false );
				break;
			case AdvData.CMD.HIDE_LEFT:
				m_charas[(int)ASSET_LOC.LEFT].SetHide( 0.5f, false );
				break;
			case AdvData.CMD.HIDE_CENTER:
				m_charas[(int)ASSET_LOC.CENTER].SetHide( 0.5f, false );
				break;
			case AdvData.CMD.HIDE_PIC:
				m_charas[(int)ASSET_LOC.PIC].SetHide( 0.5f, false );
				break;
			case AdvData.CMD.BG:
				m_charas[(int)ASSET_LOC.BG].SetShow( advData.texture, advData.isTexRev, false );
				// Background commands also swap the effect prefab; SetEffect ignores empty names
				// and the text "null".
				SetEffect( advData.assetBundle );
				break;
			case AdvData.CMD.BGM:
				// The literal text "null" from the data counts as no sound, as in every sound
				// check here.
				if( !string.IsNullOrEmpty( advData.sound ) && advData.sound.CompareTo( "null" ) != 0 )
				{
					SoundManager.GetInstance().Stop(SoundManager.KEY_BGM);
					SoundManager.GetInstance().PlayAb( SoundManager.KEY_BGM, SoundManager.VOL_BGM, advData.sound, true );
				}
				break;
			case AdvData.CMD.HIDE_MES_WINDOW:
				m_mesWindow.SetHide();
				break;
			case AdvData.CMD.BGM_STOP:
				SoundManager.GetInstance().Stop(SoundManager.KEY_BGM);
				break;
			case AdvData.CMD.SHAKE_V_RIGHT:
				// Vertical and horizontal shakes hold the step for 0.5s and S shakes for 0.2s
				// before it can advance.
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.RIGHT].SetShakeV();
				break;
			case AdvData.CMD.SHAKE_V_LEFT:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.LEFT].SetShakeV();
				break;
			case AdvData.CMD.SHAKE_V_CENTER:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.CENTER].SetShakeV();
				break;
			case AdvData.CMD.SHAKE_V_PIC:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.PIC].SetShakeV();
				break;
			case AdvData.CMD.SHAKE_V_BG:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.BG].SetShakeV();
				break;
			case AdvData.CMD.SHAKE_H_RIGHT:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.RIGHT].SetShakeH();
				break;
			case AdvData.CMD.SHAKE_H_LEFT:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.LEFT].SetShakeH();
				break;
			case AdvData.CMD.SHAKE_H_CENTER:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.CENTER].SetShakeH();
				break;
			case AdvData.CMD.SHAKE_H_PIC:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.PIC].SetShakeH();
				break;
			case AdvData.CMD.SHAKE_H_BG:
				m_advStepEndTime += 0.5f;
				m_charas[(int)ASSET_LOC.BG].SetShakeH();
				break;
			case AdvData.CMD.SHAKE_S_RIGHT:
				m_advStepEndTime += 0.2f;
				m_charas[(int)ASSET_LOC.RIGHT].SetShakeS();
				break;
			case AdvData.CMD.SHAKE_S_LEFT:
				m_advStepEndTime += 0.2f;
				m_charas[(int)ASSET_LOC.LEFT].SetShakeS();
				break;
			case AdvData.CMD.SHAKE_S_CENTER:
				m_advStepEndTime += 0.2f;
				m_charas[(int)ASSET_LOC.CENTER].SetShakeS();
				break;
			case AdvData.CMD.SHAKE_S_PIC:
				m_advStepEndTime += 0.2f;
				m_charas[(int)ASSET_LOC.PIC].SetShakeS();
				break;
			case AdvData.CMD.SHAKE_S_BG:
				m_advStepEndTime += 0.2f;
				m_charas[(int)ASSET_LOC.BG].SetShakeS();
				break;
			case AdvData.CMD.WHITE_OUT:
				// The Out curtains activate the curtain object and the In curtains reuse it; each
				// holds the step for 0.25s.
				m_animCurtain.gameObject.SetActive( true );
				m_advStepEndTime += 0.25f;
				m_animCurtain.Play( "AdvCurtainWhiteOut" );
				break;
			case AdvData.CMD.WHITE_IN:
				m_advStepEndTime += 0.25f;
				m_animCurtain.Play( "AdvCurtainWhiteIn" );
				break;
			case AdvData.CMD.BLACK_OUT:
				m_animCurtain.gameObject.SetActive( true );
				m_advStepEndTime += 0.25f;
				m_animCurtain.Play( "AdvCurtainBlackOut" );
				break;
			case AdvData.CMD.BLACK_IN:
				m_advStepEndTime += 0.25f;
				m_animCurtain.Play( "AdvCurtainBlackIn" );
				break;
			case AdvData.CMD.WAIT_500:
				m_advStepEndTime += 0.5f;
				break;
			case AdvData.CMD.WAIT_1000:
				m_advStepEndTime += 1.0f;
				break;
			case AdvData.CMD.BLUR_V_RIGHT:
				m_charas[(int)ASSET_LOC.RIGHT].SetBlur();
				break;
			case AdvData.CMD.BLUR_V_LEFT:
				m_charas[(int)ASSET_LOC.LEFT].SetBlur();
				break;
			case AdvData.CMD.BLUR_V_CENTER:
				m_charas[(int)ASSET_LOC.CENTER].SetBlur();
				break;
			case AdvData.CMD.BLUR_V_PIC:
				m_charas[(int)ASSET_LOC.PIC].SetBlur();
				break;
			case AdvData.CMD.FADEIN_BG:
				// The background fades in over 1s, and the step is held for the same second.
				m_charas[(int)ASSET_LOC.BG].SetShow( advData.texture, advData.isTexRev, false, 1f );
				SetEffect( advData.assetBundle );
				m_advStepEndTime += 1.0f;
				break;
			case AdvData.CMD.FADEOUT_BG:
				m_charas[(int)ASSET_LOC.BG].SetHide( 1.0f, false );
				m_advStepEndTime += 1.0f;
				break;
			case AdvData.CMD.BGM_CONTINUE:
				if( !string.IsNullOrEmpty( advData.sound ) && advData.sound.CompareTo( "null" ) != 0 )
				{
					SoundManager.GetInstance().PlayAb( SoundManager.KEY_BGM, SoundManager.VOL_BGM, advData.sound, true );
				}
				// Set even when no sound is given, so the current BGM keeps playing through
				// END_PENDING.
				m_isBgmContinue = true;
				break;
			case AdvData.CMD.SCALE_RESET_RIGHT:
				// Reset to scale 1; the flip flag is passed along with every scale change.
				m_charas[(int)ASSET_LOC.RIGHT].SetScale( 1.0f, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_RESET_LEFT:
				m_charas[(int)ASSET_LOC.LEFT].SetScale( 1.0f, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_RESET_CENTER:
				m_charas[(int)ASSET_LOC.CENTER].SetScale( 1.0f, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_RESET_PIC:
				m_charas[(int)ASSET_LOC.PIC].SetScale( 1.0f, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_BIG_RIGHT:
				m_charas[(int)ASSET_LOC.RIGHT].SetScale( m_scaleBig, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_BIG_LEFT:
				m_charas[(int)ASSET_LOC.LEFT].SetScale( m_scaleBig, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_BIG_CENTER:
				m_charas[(int)ASSET_LOC.CENTER].SetScale( m_scaleBig, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_BIG_PIC:
				m_charas[(int)ASSET_LOC.PIC].SetScale( m_scaleBig, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_SMALL_RIGHT:
				m_charas[(int)ASSET_LOC.RIGHT].SetScale( m_scaleSmall, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_SMALL_LEFT:
				m_charas[(int)ASSET_LOC.LEFT].SetScale( m_scaleSmall, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_SMALL_CENTER:
				m_charas[(int)ASSET_LOC.CENTER].SetScale( m_scaleSmall, advData.isTexRev );
				break;
			case AdvData.CMD.SCALE_SMALL_PIC:
				m_charas[(int)ASSET_LOC.PIC].SetScale( m_scaleSmall, advData.isTexRev );
				break;
			default:
				// An unknown command is only logged; its message and sound below are still
				// handled.
				Dorbetor.Log.e( "Unknown Command :" + advData.cmd );
				break;
			}
			// HIDE_MES_WINDOW hides the window again after its case. Any other command with text
			// sets its font size and restarts the reveal.
			if( advData.cmd == AdvData.CMD.HIDE_MES_WINDOW )
			{
				m_mesWindow.SetHide();
			}
			else if( !string.IsNullOrEmpty( advData.message ) )
			{
				m_mesWindow.SetFontSize( advData.fontSize );
				m_mesWindow.SetShow( advData.message );
			}
			// BGM commands have already used their sound as music, so only other commands play
			// their sound as voice through PlaySe.
			if( advData.cmd != AdvData.CMD.BGM && advData.cmd != AdvData.CMD.BGM_CONTINUE )
			{
				PlaySe();
			}
			// Marks the command as started; both OnClick and the auto-advance below require this.
			m_isAdvStepExec = true;
		}
		bool isRequest = false;
		// Any slot still loading blocks the advance and, after CONNECT_DISP_TIME, brings up the
		// indicator.
		for( int i = 0; i < (int)ASSET_LOC.MAX; ++i )
		{
			if( m_charas[i].isRequesting )
			{
				isRequest = true;
			}
		}
		// メッセージウィンドウの開閉状況チェック
		if( string.IsNullOrEmpty( advData.message ) || ( m_mesWindow.isActMes == false && advData.isWaitTap == false ) )
		{
			// 演出終了チェック
			if( m_advStepEndTime <= Time.realtimeSinceStartup && m_isAdvStepExec && !isRequest )
			{
				// Auto-advance needs the end time reached, the command started and no slot
				// loading. It also needs either no text, or the text fully shown with no tween
				// running on a step that does not wait for a tap. For example, WAIT_1000 started
				// at 10.0s with no text advances on the first frame at or after 11.0s.
				++m_advStep;
				m_isAdvStepExec = false;
			}
		}
		// リクエスト中
		if( isRequest )
		{
			// At 60 fps, about 31 frames of loading pass before the indicator appears.
			m_requestTime += UnityEngine.Time.deltaTime;
			if( m_goIndicator.activeSelf == false && m_requestTime > CONNECT_DISP_TIME )
			{
				m_goIndicator.SetActive( true );
			}
		}
		else
		{
			m_requestTime = 0.0f;
			if( m_goIndicator.activeSelf == true )
			{
				m_goIndicator.SetActive( false );
			}
		}
		// データ終了
		if( m_advStep >= m_datas.Count )
		{
			// Past the last command, the same exit rule applies as for empty data and for
			// skipping.
			if( m_advType == AdvData.TYPE.BEFORE_DUNGEON && !m_backToStorySel && !m_backToMenu )
			{
				m_step = STEP.MATCHING;
			}
			else
			{
				m_step = STEP.END_PENDING;
			}
		}
	}

	/// <summary>
	/// クリック.
	/// </summary>
	void OnClick()
	{
		// Taps count only in MAIN, only on commands that wait for a tap, and only after the
		// command has started.
		if( m_step != STEP.MAIN )
		{
			return;
		}
		AdvData.Data advData = m_datas[m_advStep];
		if( advData.isWaitTap == false )
		{
			return;
		}
		if( m_isAdvStepExec == false )
		{
			return;
		}
		// SE非存在時クリック音
		if( m_advStep >= m_datas.Count - 1 || string.IsNullOrEmpty( m_datas[m_advStep + 1].sound ) )
		{
			// The touch sound plays only when this is the last command or the next command has no
			// sound of its own.
			SoundManager.GetInstance().SimplePlaySE( "Sound/SeSystem/sys_touch04", 0.0f );
		}
		// The first tap completes text that is still revealing or a window still tweening; the
		// next tap advances.
		if( advData.message.Length > 0 && m_mesWindow.isActMes )
		{
			m_mesWindow.SetDispAllMes();
		}
		else
		{
			++m_advStep;
			m_isAdvStepExec = false;
			// Advancing past the end leaves MAIN at once instead of waiting for UpdateMain's
			// check.
			if( m_advStep >= m_datas.Count )
			{
				if( m_advType == AdvData.TYPE.BEFORE_DUNGEON && !m_backToStorySel && !m_backToMenu )
				{
					m_step = STEP.MATCHING;
				}
				else
				{
					m_step = STEP.END_PENDING;
				}
			}
		}
	}

	/// <summary>
	/// Ends the story from any step; the exit it picks matches the end-of-data rule.
	/// </summary>
	public void SetSkip()
	{
		if( m_advType == AdvData.TYPE.BEFORE_DUNGEON && !m_backToStorySel && !m_backToMenu )
		{
			m_step = STEP.MATCHING;
		}
		else
		{
			m_step = STEP.END_PENDING;
		}
	}
	/// <summary>
	/// Plays the current command's sound on the voice channel without looping.
	/// </summary>
	void PlaySe()
	{
		AdvData.Data advData = m_datas[m_advStep];
		if( !string.IsNullOrEmpty( advData.sound ) && advData.sound.CompareTo( "null" ) != 0 )
		{
			SoundManager.GetInstance().PlayAb( SoundManager.KEY_VOICE, SoundManager.VOL_VOICE, advData.sound, false );
		}
	}
	/// <summary>
	/// Asks the sound manager to preload every sound named in the data, skipping empty names and
	/// the text "null".
	/// </summary>
	void RequestSounds()
	{
		for( int i = 0; i < m_datas.Count; ++i )
		{
			if( !string.IsNullOrEmpty( m_datas[i].sound ) && m_datas[i].sound.CompareTo( "null" ) != 0 )
			{
				SoundManager.GetInstance().PreLoadAb( m_datas[i].sound );
			}
		}
	}
	void SetEffect( string _abName )
	{
		// エフェクト削除
		if( !string.IsNullOrEmpty( _abName ) && _abName.CompareTo( "null" ) != 0 )
		{
			// Old effect children are destroyed only when a new name is given, so an empty name
			// leaves the current effect in place.
			foreach( Transform child in m_goEffRoot.transform )
			{
				GameObject.Destroy( child.gameObject );
			}
			// 生成
			m_effCb = new PrefabAssetCallBack( ref m_goEffRoot, string.Empty, "Adv/" + _abName + ".prefab" );
			float scale = 1.0f;
			// Screens narrower than 3:2 scale the effect down. For example, 1024x768 gives an
			// aspect of 1.333 and a scale of 0.889 × 1.0563 ≈ 0.939, while 1920x1080 keeps 1.0 ×
			// 1.0563 ≈ 1.056.
			float aspect = (float)Screen.width / (float)Screen.height;
			if( aspect < 1.5f )
			{
				scale = aspect / 1.5f;
			}
			scale *= 1.0563381f;
			m_goEffRoot.transform.localScale = new Vector3( scale, scale, scale );
			// The effect root becomes active 1s later through SetEffectActive, called by name
			// through Invoke.
			Invoke( "SetEffectActive", 1.0f );
		}
	}
	public void SetEffectActive()
	{
		m_goEffRoot.SetActive( true );
	}
	
	public void PreloadCharaCreateAssets( UnityEngine.Object _obj )
	{
		// The chain stops as soon as the step leaves MAIN.
		if( m_step != STEP.MAIN )
		{
			return;
		}
		List<string> data = Singleton<UserStatus>.GetInstance().charaCreateData;
		if( data != null )
		{
			if( data.Count <= m_nbPreload )
			{
				return;
			}
			// Passes itself as the load callback, so each finished load starts the next one. With
			// three entries it loads indices 0, 1 and 2, then stops when m_nbPreload reaches 3.
			AssetbundleLoader2.getInstance().Load("Equip/" + data[m_nbPreload] + ".tga", PreloadCharaCreateAssets);
			++m_nbPreload;
		}
	}
}
