/// <summary>
/// Runs the meeting room after an action stage and decides which scene follows it. Awake registers
/// the instance, hooks the exit, restart and chat-room buttons, and loads the stage model, or ends
/// at once when fewer than two players took part. An exit request starts a step machine in Update:
/// a black mask fades in over 0.3 s, the action session is finished, and a helper object waits
/// another 0.3 s before StartNextScene picks the destination. ReturnToMap is the fallback route to
/// the chat room, guild, menu or map, chosen by flags in the user status.
/// </summary>
public class MeetingRoom : UnityEngine.MonoBehaviour {
	private static MeetingRoom instance;
	private ActionMain main;
	private bool mCleared;
	private bool m2FriendBtnClicked;
	private bool mPushDisabledExitButton;
	private UIWidget mMaskWgt;
	private CustomEase.EaseVal mMaskEv;
	private MeetingRoom.FINISHING_STEP mfinishingStep;
	public MeetingRoom() {
	}
	/// <summary>
	/// Ignored until Awake has registered an instance, which includes the case where Awake ended
	/// early.
	/// </summary>
	public static void Finish() {
		if (MeetingRoom.instance != null) {
			MeetingRoom.instance.finish(0);
		}
	}
	private void Awake() {
		this.main = ActionMain.getInstance();
		this.mCleared = this.main.isCleared();
		Matching.ConnectType connectType = ActionSettings.matchingType;
		// With fewer than two players, the mask and step machine are skipped and the next scene is
		// chosen at once. instance stays unset, so Finish does nothing.
		if (this.main.MeetingPlayerNum < 2) {
			this.finish(-1);
			return;
		}
		MeetingRoom.instance = this;
		this.main.Entry(base.gameObject);
		this.main.startMeetingRoom(base.transform);
		Action2D action2D = Action2D.get();
		action2D.setButtonDownEvent(Action2D.Button.MeetingExit, new Action2D.ButtonEvent.callback(this.finish), 0);
		action2D.setButtonDownEvent(Action2D.Button.MeetingRestart, new Action2D.ButtonEvent.callback(this.restart), 0);
		// Opening the chat room ends the meeting with the friend flag set, so StartNextScene can
		// return to that room.
		action2D.ChatRoomComponentSetup(new VoidDelegate(this.GoFriendScene));
		Dorbetor.Scene.LoadLevel(ActionSettings.StageModel, false);
	}
	private void GoFriendScene(UnityEngine.GameObject go) {
		this.m2FriendBtnClicked = true;
		this.finish(0);
	}
	private void finish(int id = 0) {
		// -1 is the immediate path taken from Awake, which bypasses the fade.
		if (id == -1) {
			this.main.finish();
			this.m2FriendBtnClicked = true;
			this.StartNextScene();
			return;
		}
		// Repeated exit requests during the fade or later are ignored.
		if (this.mfinishingStep != MeetingRoom.FINISHING_STEP.NONE) {
			return;
		}
		// While the Exit button's default color is not white, a press is only remembered and the
		// meeting continues.
		if (UnityEngine.GameObject.Find("Exit").GetComponent<UIButton>().defaultColor != UnityEngine.Color.white) {
			this.mPushDisabledExitButton = true;
			return;
		}
		// After a press on the non-white button, the saved exit time drops by 0.5 s but never
		// below 3 s: 5 becomes 4.5 and 3.2 becomes 3.
		if (this.mPushDisabledExitButton) {
			Singleton<LocalSaveData>.GetInstance().action.exitTime = UnityEngine.Mathf.Max(3f, Singleton<LocalSaveData>.GetInstance().action.exitTime - 0.5f);
			Singleton<LocalSaveData>.GetInstance().Save();
			Dorbetor.Log.d("ExitTime:" + Singleton<LocalSaveData>.GetInstance().action.exitTime);
		}
		this.mfinishingStep = MeetingRoom.FINISHING_STEP.EASE_OUT;
		UnityEngine.Transform meeting = Action2D.get().meeting.transform;
		this.mMaskWgt = meeting.BrutalFind("BlackMask", true).GetComponent<UIWidget>();
		this.mMaskWgt.gameObject.SetActive(true);
		this.mMaskWgt.alpha = 0f;
		this.mMaskEv = new CustomEase.EaseVal(0f, null);
		// The eased value goes from 0 to 1 over 0.3 s, and Update copies it into the mask's alpha
		// each frame.
		this.mMaskEv.To(1f, 0.3f, null);
	}
	private void Update() {
		if (this.mfinishingStep == MeetingRoom.FINISHING_STEP.EASE_OUT) {
			if (this.mMaskEv != null && this.mMaskEv.Step()) {
				this.mMaskWgt.alpha = this.mMaskEv.Get();
				// Waits for exactly 1, so the screen is fully black before the session is
				// finished.
				if (this.mMaskWgt.alpha == 1f) {
					this.mMaskEv = null;
					this.mMaskWgt = null;
					this.mfinishingStep = MeetingRoom.FINISHING_STEP.DESTROY;
				}
			}
		} else if (this.mfinishingStep == MeetingRoom.FINISHING_STEP.DESTROY) {
			this.main.finish();
			// The remaining 0.3 s delay runs on a new helper object, whose Update calls
			// StartNextScene.
			UnityEngine.GameObject gameObject = new UnityEngine.GameObject();
			gameObject.name = "MeetingRoomLoadLevel";
			MeetingRoom.MeetingRoomLoadLevel meetingRoomLoadLevel = gameObject.AddComponent<MeetingRoom.MeetingRoomLoadLevel>();
			meetingRoomLoadLevel.mDelay = UnityEngine.Time.time + 0.3f;
			meetingRoomLoadLevel.mStartNextSceneCb = new RequestManager.RequestCb(this.StartNextScene);
			this.mfinishingStep = MeetingRoom.FINISHING_STEP.LOAD_LEVEL;
		}
	}
	private void StartNextScene() {
		Quest.Dungeon activeDungeon = ActionSettings.getDungeon();
		UserStatus uStat = Singleton<UserStatus>.GetInstance();
		// A positive gacha_id stores the gacha ids, and the gacha scene is used later unless an
		// earlier branch wins.
		bool flag = activeDungeon.gacha_id > 0;
		uStat.mActionToGacha = flag;
		if (flag) {
			uStat.mGachaStartId = activeDungeon.gacha_id;
			uStat.mGachaStartWeaponId = activeDungeon.weapon_id;
		}
		// With the friend flag set, a pending chat room sends the player straight back to it; the
		// room is cleared so it is used only once.
		if (this.m2FriendBtnClicked) {
			long num = -1L;
			if (uStat.mMatchingChatRoom != null) {
				num = uStat.mMatchingChatRoom.mId;
				uStat.mMatchingChatRoom = null;
			}
			if (num != -1L) {
				Dorbetor.Log.d("to room id " + num);
				uStat.directStartingRoomId = num;
				Dorbetor.Scene.LoadLevel("Friend", false);
				return;
			}
		}
		Dorbetor.Log.d("<color=white>enter adventure part? " + ((!activeDungeon.enableAfterAdv) ? "no" : "yes") + "; stdId(" + activeDungeon.stdId + ")</color>");
		// Priority order: the after-dungeon adventure when enabled and cleared, then the menu
		// during tutorial steps below 13, then the menu while a chat room is pending, then gacha,
		// then ReturnToMap without the chat check.
		if (activeDungeon.enableAfterAdv && this.mCleared) {
			AdvController.m_dungeonId = activeDungeon.stdId;
			AdvController.m_advType = AdvData.TYPE.AFTER_DUNGEON;
			Dorbetor.Scene.LoadLevel("Adventure", false);
		} else if (uStat.playerBasic.tutorialStep < 13) {
			Dorbetor.Scene.LoadLevel("Menu", false);
		} else if (uStat.mMatchingChatRoom != null) {
			uStat.mMatchingChatRoom = null;
			Dorbetor.Scene.LoadLevel("Menu", false);
		} else if (flag) {
			Dorbetor.Scene.LoadLevel("Gacha", false);
		} else {
			MeetingRoom.ReturnToMap(false);
		}
	}
	/// <summary>
	/// When check_chat is false, a pending chat room is still cleared but never entered.
	/// </summary>
	public static void ReturnToMap(bool check_chat = true) {
		Quest.Dungeon activeDungeon = ActionSettings.getDungeon();
		UserStatus uStat = Singleton<UserStatus>.GetInstance();
		long num = -1L;
		if (uStat.mMatchingChatRoom != null) {
			num = uStat.mMatchingChatRoom.mId;
			uStat.mMatchingChatRoom = null;
		}
		if (check_chat && num != -1L) {
			Dorbetor.Log.d("to room id " + num);
			uStat.directStartingRoomId = num;
			Dorbetor.Scene.LoadLevel("Friend", false);
		} else if (uStat.mFromGuildSceneForMeetingRoom) {
			uStat.mFromGuildSceneForMeetingRoom = false;
			Dorbetor.Scene.LoadLevel("Guild", false);
		} else if (uStat.mDungeonStartsFromMenuScene) {
			uStat.mDungeonStartsFromMenuScene = false;
			Dorbetor.Scene.LoadLevel("Menu", false);
		} else if (uStat.mFromWithFriend) {
			uStat.mMapStartWorldId = GameData.WORLD_ID.FRIEND;
			Dorbetor.Scene.LoadLevel("Map", false);
		} else {
			// Dungeons in worlds above 50 are also remembered so the map can focus on them.
			if (50 < activeDungeon.worldId) {
				uStat.mLastDungeonStdIdToFocus = activeDungeon.stdId;
			}
			// Special worlds open the map on SPECIAL, and multi and friend worlds on MULTI. Last
			// and guild bosses go to the menu instead, and all others open on NORMAL_MAX.
			switch ((GameData.WORLD_ID)activeDungeon.worldId) {
			case GameData.WORLD_ID.SPECIAL:
			case GameData.WORLD_ID.SP_SINGLE:
				uStat.mMapStartWorldId = GameData.WORLD_ID.SPECIAL;
				break;
			case GameData.WORLD_ID.MULTI:
			case GameData.WORLD_ID.FRIEND:
				uStat.mMapStartWorldId = GameData.WORLD_ID.MULTI;
				break;
			case GameData.WORLD_ID.LAST_BOSS:
				Dorbetor.Scene.LoadLevel("Menu", false);
				return;
			case GameData.WORLD_ID.GUILD_BOSS:
				Dorbetor.Scene.LoadLevel("Menu", false);
				return;
			default:
				uStat.mMapStartWorldId = GameData.WORLD_ID.NORMAL_MAX;
				break;
			}
			Dorbetor.Log.d(string.Concat(new object[]
			{
				"MeetingRoom wid:",
				(GameData.WORLD_ID)activeDungeon.worldId,
				" return to ",
				uStat.mMapStartWorldId
			}));
			Dorbetor.Scene.LoadLevel("Map", false);
		}
	}
	private void restart(int id) {
		// Restart only calls SetStpWindow(true); the finishing step is left unchanged.
		this.main.SetStpWindow(true);
	}
	private class MeetingRoomLoadLevel : UnityEngine.MonoBehaviour {
		public float mDelay;
		public RequestManager.RequestCb mStartNextSceneCb;
		public MeetingRoomLoadLevel() {
		}
		private void Update() {
			if (UnityEngine.Time.time < this.mDelay) {
				return;
			}
			// float.MaxValue makes the time check fail from now on, so the callback runs once even
			// though this object stays alive.
			this.mDelay = 3.40282347E+38f;
			this.mStartNextSceneCb();
			this.mStartNextSceneCb = null;
		}
	}
	/// <summary>
	/// Steps only move forward: NONE, then EASE_OUT during the mask fade, then DESTROY to finish
	/// and schedule, then LOAD_LEVEL while the helper waits.
	/// </summary>
	private enum FINISHING_STEP {
		NONE,
		EASE_OUT,
		DESTROY,
		LOAD_LEVEL,
		END
	}
}
