/*
 * Runs the matchmaking phase between the menu and the action scene. Create spawns a GameObject
 * carrying this component, and its Start coroutine waits for Photon, attaches Matching and
 * ActionRPC, and starts a connection of the type in ActionSettings. Update polls the connection
 * and, once connected, asks RequestManager to begin the dungeon, whose callback records success or
 * failure. Other code reads progress through GetState, GetDungeonParam and GetError, and then
 * calls SetActionScene to move on. Failures open a CommonWindow whose callback loads a scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuMatching : MonoBehaviour
{
	public enum STATE
	{
		DISCONNECT,
		FIND_SERVER,
		HAS_CONNECTION,
		MAX,
	}

	private enum STEP
	{
		NO,
		MATCHING,
		BEGIN_DUNGEON_PENDING,
		BEGIN_DUNGEON_SUCCESS,
		ERROR_WINDOW,
		MAX
	}

	public enum SceneReturnTo
	{
		Menu,
		Map,
		Friend
	}

	/// <summary>
	/// The step, the matching component and the error are static, so every instance and every
	/// static caller share one session; Create resets the step and the error for a new one.
	/// </summary>
	static STEP m_step = STEP.NO;
	static Matching m_matching = null;
	static Matching.ERROR m_error = Matching.ERROR.NONE;
    public static SceneReturnTo mSceneReturnTo = SceneReturnTo.Menu;

    static string m_name = "Unknown";
    /// <summary>
    /// Read by MatchingErrorCb as a world id, a FriendController.STEP or a MenuController.STEP,
    /// depending on mSceneReturnTo.
    /// </summary>
    public static int mSceneStep = (int)-1;

	static public void Create( string _name )
	{
		m_step = STEP.NO;
		m_error = Matching.ERROR.NONE;
		m_name = _name;
		GameObject obj = new GameObject( "MenuMatching("+m_name+")" );
		obj.AddComponent<MenuMatching>();
	}

	/// <summary>
	/// Runs as a coroutine after Create adds the component. It ends in MATCHING on success, or in
	/// ERROR_WINDOW with a start error window open.
	/// </summary>
	IEnumerator Start()
	{
		PhotonRoot.Init();
		// Matching and ActionRPC can only be attached once PhotonRoot reports ready, so this loop
		// waits one frame at a time.
		while(PhotonRoot.isReady()==false){ yield return null; }
		m_matching = PhotonRoot.AddComponent<Matching>();
		m_name = "Unknown";
		if(m_matching==null)
		{
			AssetbundleLoader.getInstance().Debug("Error: Can't Create Matching Obj");
			Dorbetor.Log.e("MenuMatching Error: Can't Create Matching Obj");
			OpenStartErrorWindow();
			m_step = STEP.ERROR_WINDOW;
			yield break;
		}
		ActionRPC rpc = PhotonRoot.AddComponent<ActionRPC>();
		if(rpc==null)
		{
			AssetbundleLoader.getInstance().Debug("Error: Can't AddComponent ActionRPC");
			Dorbetor.Log.e("MenuMatching Error: Can't AddComponent ActionRPC");
			OpenStartErrorWindow();
			m_step = STEP.ERROR_WINDOW;
			yield break;
		}
		UserStatus us = Singleton<UserStatus>.GetInstance();
		int dungeon = ActionSettings.getDungeon().stdId;
		Matching.ConnectType type = ActionSettings.matchingType;
		switch(type)
		{
			case Matching.ConnectType.SINGLE: m_matching.connectSingle(dungeon); break;
			case Matching.ConnectType.OPEN: m_matching.connectSearch(dungeon); break;
			case Matching.ConnectType.JOIN: m_matching.connectJoin(ActionSettings.ticketId); break;
			case Matching.ConnectType.INVITE:
			{
				List<int> uids = new List<int>();
				List<PlayerData.Friend> data = ActionSettings.getInviteDatas();
				// The count is checked after each add, so the list is capped at maxRequestFriend
				// ids. With a cap of 3 and five friends, three ids are sent. A non-empty list
				// always yields at least one id, even if the cap is 0.
				int nofUserCnt = 0;
				foreach(PlayerData.Friend d in data)
				{
					uids.Add( d.id );
					nofUserCnt++;
					if(UserStatus.maxRequestFriend <= nofUserCnt) break;
				}
				m_matching.connectInvite(dungeon,uids);
			}
			break;
			case Matching.ConnectType.TICKET:m_matching.connectTicket(ActionSettings.ticketId);break;
			default:
				Dorbetor.Log.e("Unknown matching type: " + type);
				OpenStartErrorWindow();
				m_step = STEP.ERROR_WINDOW;
				yield break;
		}
		m_step = STEP.MATCHING;
		yield break;
	}


	// Update is called once per frame
	void Update()
	{
		// Only MATCHING does work here; the other steps wait for the callback or a scene change.
		switch( m_step )
		{
		case STEP.NO:
			break;
		case STEP.MATCHING:
			if(m_matching.getConnectionState()==Matching.CONNECTION_STATE.HAS_CONNECTION)
			{
				MonoSingleton<RequestManager>.GetInstance().RequestOrderBeginDungeon( m_matching.dungeon().room_id, ActionSettings.matchingType, ActionSettings.getUserList(), new RequestManager.FailedResponse( RequestOrderBeginDungeonCallback ),true );
				// Moving to PENDING at once keeps the begin-dungeon request from being sent again
				// on later frames.
				m_step = STEP.BEGIN_DUNGEON_PENDING;
			}
			else if(m_matching.getConnectionState()==Matching.CONNECTION_STATE.ERROR)
			{
				// DestroyMatching must come first, because it copies the matching error into
				// m_error, which OpenMatchingErrorWindow reads to pick its text key.
				DestroyMatching();
				OpenMatchingErrorWindow();
				m_step = STEP.ERROR_WINDOW;
			}
			break;
		case STEP.BEGIN_DUNGEON_PENDING:
			break;
		case STEP.BEGIN_DUNGEON_SUCCESS:
			break;
		case STEP.ERROR_WINDOW:
			break;
		}
	}

	static public Matching.Room GetDungeonParam()
	{
		if(m_matching==null) return null;
		return m_matching.dungeon();
	}

	/// <summary>
	/// Both MATCHING and BEGIN_DUNGEON_PENDING report FIND_SERVER. ERROR_WINDOW reaches the default
	/// and reports DISCONNECT.
	/// </summary>
	static public STATE GetState()
	{
		switch(m_step)
		{
		case STEP.NO		: return STATE.DISCONNECT;
		case STEP.MATCHING	: return STATE.FIND_SERVER;
		case STEP.BEGIN_DUNGEON_PENDING: return STATE.FIND_SERVER;
		case STEP.BEGIN_DUNGEON_SUCCESS	: return STATE.HAS_CONNECTION;
		default				: return STATE.DISCONNECT;
		}
	}

	static public Matching.ERROR GetError()
	{
		return m_error;
	}

	static public void SetActionScene()
	{
		// An error window is already open, so a second one is not stacked.
		if( m_step==STEP.ERROR_WINDOW )
		{
			return;
		}
		if( m_step!=STEP.BEGIN_DUNGEON_SUCCESS )
		{
			DestroyMatching();
			AssetbundleLoader.getInstance().Debug("Error: Matching is not success. :"+m_step);
			Dorbetor.Log.e("MenuMatching Error: Matching is not success. :"+m_step);
			OpenLoadLevelErrorWindow();
			m_step = STEP.ERROR_WINDOW;
			return;
		}
		// The live Matching is handed to ActionSettings before the scene load, so it outlives this
		// menu object.
		ActionSettings.Matching = m_matching;
		Dorbetor.Scene.LoadLevel("ActionMain",false);
	}

	/// <summary>
	/// With no matching the error is left unchanged, but the step is still reset to NO.
	/// </summary>
	static private void DestroyMatching()
	{
		if(m_matching!=null)
		{
			PhotonRoot.DestroyComponent();
			m_error = m_matching.getError();
			m_matching = null;
		}
		m_step = STEP.NO;
	}

	static private void OpenStartErrorWindow()
	{
		MonoSingleton<CommonWindow>.GetInstance().Open( "MenuMatchingStartError", MatchingErrorCb, null );
	}

	static private void OpenLoadLevelErrorWindow()
	{
		MonoSingleton<CommonWindow>.GetInstance().Open( "MenuMatchingLoadLevel", LoadLevelErrorCb, null );
	}

	/// <summary>
	/// Any error value without its own key, NONE included, gets the unknown-error key.
	/// </summary>
	static private void OpenMatchingErrorWindow()
	{
		string key = null;
		switch(m_error)
		{
			case Matching.ERROR.DONT_CONNECT_NETWORK: key = "MenuMatchingErrorDontConnectNetwork"; break;
			case Matching.ERROR.DONT_INPUT_ROOMID:	  key = "MenuMatchingErrorDontInputRoomId"; break;
			case Matching.ERROR.DONT_FIND_ROOM:		  key = "MenuMatchingErrorDontFindRoom"; break;
			case Matching.ERROR.DONT_CREATE_ROOM:	  key = "MenuMatchingErrorDontCreateRoom"; break;
			case Matching.ERROR.DONT_CREATE_ROOMID:	  key = "MenuMatchingErrorDontCreateRoomId"; break;
			case Matching.ERROR.DONT_CONNECT_PHOTON:  key = "MenuMatchingErrorDontConnectPhoton"; break;
			case Matching.ERROR.ROOM_IS_FULL:		  key = "MenuMatchingErrorRoomFull"; break;
			default: key = "MenuMatchingErrorUnknown"; break;
		}
		MonoSingleton<CommonWindow>.GetInstance().Open( key, MatchingErrorCb, null );
	}


	/// <summary>
	/// A null response means the request succeeded. Any other response tears down the matching and
	/// opens a window built from the response.
	/// </summary>
	void RequestOrderBeginDungeonCallback(ServerWebResponse res)
	{
		// none error.
		if( res==null )
		{
			m_step = STEP.BEGIN_DUNGEON_SUCCESS;
		}
		else
		{
			m_step = STEP.ERROR_WINDOW;
			DestroyMatching();
			int state = -1;
			ServerWebResponseException exception = res.exception as ServerWebResponseException;
			if(exception!=null)
			{
				state = exception.state;
			}
			if(state==1)
			{
				switch(res.res_code)
				{
				case 501:
				case 503:
				case 504:
				case 505:
				case 506:
				case 507:
				case 508:
				case 509:
				case 510:
				case 511:
				case 512:
				case 513:
				case 551:
				case 2002:
					MonoSingleton<CommonWindow>.GetInstance().Open( res, MatchingErrorCb );
					return;
				}
			}
			MonoSingleton<CommonWindow>.GetInstance().Open( res, MatchingErrorCb );
		}
	}

	/// <summary>
	/// mSceneReturnTo is reset to Menu before loading, so a later failure falls back to Menu unless
	/// it is set again.
	/// </summary>
	static public void MatchingErrorCb()
	{
		UserStatus userStatus = Singleton<UserStatus>.GetInstance();
		if( MenuMatching.mSceneReturnTo == SceneReturnTo.Map ){
			MenuMatching.mSceneReturnTo = SceneReturnTo.Menu;
			Debug.Log("going back to Map scene; worldId: " + (GameData.WORLD_ID)MenuMatching.mSceneStep);
			// Steps of 50 or less clear the start world to NO. Larger values are cast straight to
			// a WORLD_ID; for example, 51 becomes (WORLD_ID)51.
			if ((int)MenuMatching.mSceneStep <= 50) {
				userStatus.mMapStartWorldId = GameData.WORLD_ID.NO;
			} else {
				userStatus.mMapStartWorldId = (GameData.WORLD_ID)MenuMatching.mSceneStep;
			}
			Dorbetor.Scene.LoadLevel("Map",false);
		}else if( MenuMatching.mSceneReturnTo == SceneReturnTo.Friend ){
			MenuMatching.mSceneReturnTo = SceneReturnTo.Menu;
			
			Debug.Log("going back to Friend scene; step: " + (FriendController.STEP)MenuMatching.mSceneStep);
			FriendController.STEP fs = (FriendController.STEP)MenuMatching.mSceneStep;
			// Any of the four group-chat steps sets m_isMoveChat before the Friend scene loads;
			// other steps leave it unchanged.
			if (fs == FriendController.STEP.GROUPCHAT_GROUP) {
				userStatus.m_isMoveChat = true;
			} else if (fs == FriendController.STEP.GROUPCHAT_CHATTING) {
				userStatus.m_isMoveChat = true;
			} else if (fs == FriendController.STEP.GROUPCHAT_ROOM_NAME) {
				userStatus.m_isMoveChat = true;
			} else if (fs == FriendController.STEP.GROUPCHAT_NEW_GROUP_SEL_FRND) {
				userStatus.m_isMoveChat = true;
			}
            Dorbetor.Scene.LoadLevel("Friend",false);
		}else{
			Debug.Log("going back to Menu scene; step: " + (MenuController.STEP)MenuMatching.mSceneStep);
			Dorbetor.Scene.LoadLevel("Menu",false);
		}
	}
	/// <summary>
	/// Failing to reach the action scene returns to Title instead of the scene in mSceneReturnTo.
	/// </summary>
	static public void LoadLevelErrorCb()
	{
		Dorbetor.Scene.LoadLevel("Title",false);
	}

}
