/*
 * Runs the guild screen's background: the return button in its header and the home-info banner
 * strip. Awake finds the child objects, wraps the return frame's Animation in the nested
 * ReturnBtnAnime helper and registers ClickBanner as the banner callback before initialising the
 * banner component. ClickBanner turns a banner's action and string value into a navigation step.
 * Most branches write start parameters into the UserStatus singleton or into static fields on
 * MenuController and MenuHomeMain, then load a scene. Other branches open a URL, open the
 * total-info panel, start a CP purchase or request a player profile.
 */
using UnityEngine;

public class GuildBg : MonoBehaviour
{
	private GameObject m_BtnReturnObject;

	/// <summary>
	/// Built in Awake, so Update and every return-button method depend on Awake having run first.
	/// </summary>
	private GuildBg.ReturnBtnAnime mReturnBtnAnime;

	private GameObject mLabel;

	private MenuHomeInfo mInfo;

	public MenuTotalInfo m_menuTotalInfo;

	private void Awake()
	{
		this.m_BtnReturnObject = ArpgExtensions.BrutalFind(base.transform, "BtnReturnFrame", true).gameObject;
		// The frame is switched on here; BtnReturnActiveFalse is the shown path that switches it
		// off again.
		this.m_BtnReturnObject.SetActive(true);
		this.mReturnBtnAnime = new GuildBg.ReturnBtnAnime(this.m_BtnReturnObject);
		this.mLabel = ArpgExtensions.BrutalFind(base.transform, "BtnReturnFrame/RootPanel", true).gameObject;
		this.mInfo = ArpgExtensions.BrutalFind(base.transform, "HomeInfo", true).gameObject.GetComponent<MenuHomeInfo>();
		// The delegate is assigned before Init is called, so it is already set while Init runs.
		this.mInfo.clickBannerCb = new MenuHomeInfo.ClickBannerDlg(this.ClickBanner);
		this.mInfo.Init();
	}

	private void Update()
	{
		this.mReturnBtnAnime.Update();
	}

	public void ShowLabel()
	{
		// SetActive is only called when the state actually changes, so repeated ShowLabel or
		// HideLabel calls do nothing.
		if (!this.mLabel.activeSelf)
		{
			this.mLabel.SetActive(true);
		}
	}

	public void HideLabel()
	{
		if (this.mLabel.activeSelf)
		{
			this.mLabel.SetActive(false);
		}
	}

	/// <summary>
	/// The open clip plays on every call, whatever the current state, and the label is set
	/// separately; OpenBtnReturn(false) animates the button in with its label hidden.
	/// </summary>
	public void OpenBtnReturn(bool showLabel = true)
	{
		this.mReturnBtnAnime.Show();
		if (showLabel)
		{
			this.ShowLabel();
		}
		else
		{
			this.HideLabel();
		}
	}

	/// <summary>
	/// A parameterless wrapper so it fits RequestManager.RequestCb; SetCpPurchase hands it to the
	/// purchase flow.
	/// </summary>
	public void _OpenBtnReturn()
	{
		this.OpenBtnReturn(true);
	}

	public void CloseBtnReturn()
	{
		this.mReturnBtnAnime.Hide();
	}

	public void BtnReturnActiveFalse()
	{
		this.m_BtnReturnObject.SetActive(false);
	}

	public bool IsAnimating()
	{
		return this.mReturnBtnAnime.IsAnimating();
	}

	/// <summary>
	/// The meaning of _value depends on _act: a gacha id, area id, URL, chat room id, trade id,
	/// user id or dungeon id. Actions with no case return without any effect.
	/// </summary>
	public void ClickBanner(GameData.BANNER_ACTION _act, string _value)
	{
		switch (_act)
		{
		case GameData.BANNER_ACTION.GACHA:
			this.SetSelGachaBanner(_value);
			break;
		case GameData.BANNER_ACTION.SP_DUNGEON:
			this.SetChangeMapSpecial(_value);
			break;
		case GameData.BANNER_ACTION.WEB:
			Application.OpenURL(_value);
			break;
		case GameData.BANNER_ACTION.WEB_VIEW:
			this.SetOpenTotalInfo(_value);
			break;
		case GameData.BANNER_ACTION.MULTI_DUNGEON:
			this.SetChangeMapMulti();
			break;
		case GameData.BANNER_ACTION.GROUP_CHAT:
			this.SetChangeGroupChat(_value);
			break;
		case GameData.BANNER_ACTION.LINE_INVITE:
			break;
		case GameData.BANNER_ACTION.LINE_WEB:
		{
			string url = _value;
			Application.OpenURL(url);
			break;
		}
		case GameData.BANNER_ACTION.CP_PURCHASE:
			this.SetCpPurchase();
			break;
		case GameData.BANNER_ACTION.DUNGEON_INFO:
			this.SetChangeMapDungeonInfo(_value);
			break;
		case GameData.BANNER_ACTION.SHOP:
		case GameData.BANNER_ACTION.TRADE_SPIRIT:
		case GameData.BANNER_ACTION.TRADE_CHANGE:
		case GameData.BANNER_ACTION.TRADE_ACCEPT:
		case GameData.BANNER_ACTION.GUILD_SHOP:
		{
			UserStatus instance = Singleton<UserStatus>.GetInstance();
			// The index is reset before the branches, so SHOP and TRADE_SPIRIT always leave it at
			// -1.
			MenuHomeMain.tradeMenuIdx = -1;
			bool flag = false;
			if (_act == GameData.BANNER_ACTION.SHOP)
			{
				MenuController.mInitModeRedirect = MenuController.MODE.ITEM_SHOP;
			}
			else if (_act == GameData.BANNER_ACTION.GUILD_SHOP)
			{
				MenuController.mInitModeRedirect = MenuController.MODE.ITEM_SHOP;
				MenuHomeMain.tradeMenuIdx = instance.getGuildShopIndex();
			}
			else if (_act == GameData.BANNER_ACTION.TRADE_SPIRIT)
			{
				MenuController.mInitModeRedirect = MenuController.MODE.RARE_CHANGE;
			}
			else if (_act == GameData.BANNER_ACTION.TRADE_CHANGE)
			{
				MenuController.mInitModeRedirect = MenuController.MODE.EVENT_CHANGE;
				flag = true;
			}
			else if (_act == GameData.BANNER_ACTION.TRADE_ACCEPT)
			{
				MenuController.mInitModeRedirect = MenuController.MODE.EVENT_REWARD;
				flag = true;
			}
			// Only TRADE_CHANGE and TRADE_ACCEPT read _value, as a trade id mapped through
			// getShopIndex. For example, TRADE_ACCEPT with "12" sets EVENT_REWARD and tradeMenuIdx
			// = getShopIndex(12); with "abc" the index stays -1.
			if (flag && !string.IsNullOrEmpty(_value))
			{
				int tradeId = -1;
				if (int.TryParse(_value, out tradeId))
				{
					MenuHomeMain.tradeMenuIdx = instance.getShopIndex(tradeId);
				}
			}
			// The redirect fields are written before the Menu scene is loaded, so they are already
			// set when the load starts.
			Dorbetor.Scene.LoadLevel("Menu", false);
			break;
		}
		case GameData.BANNER_ACTION.MISSION:
		case GameData.BANNER_ACTION.FRIEND_DUNGEON:
		case GameData.BANNER_ACTION.TRAIN:
		case GameData.BANNER_ACTION.EVO:
		case GameData.BANNER_ACTION.ADDON:
		case GameData.BANNER_ACTION.PHARMACY:
		case GameData.BANNER_ACTION.MAGIC:
		case GameData.BANNER_ACTION.FRIEND:
			break;
		case GameData.BANNER_ACTION.PICKUP_USER:
			// An empty value ignores the banner completely.
			if (!string.IsNullOrEmpty(_value))
			{
				// Colliders are switched off before the profile request and switched back on in
				// RequestFriendDetailCb.
				KeyboardGamepad.EnablingColliders(false, 3.40282347E+38f);
				int unique_id = -1;
				if (int.TryParse(_value, out unique_id))
				{
					MonoSingleton<RequestManager>.GetInstance().RequestFriendDetail(new RequestManager.RequestFriendDetailDlg(this.RequestFriendDetailCb), unique_id, false, false, true);
				}
			}
			break;
		default:
			return;
		}
	}

	private void SetSelGachaBanner(string _gachaIdStr)
	{
		// -999 is the fallback for both empty and non-numeric input: "42" gives 42, while "" or
		// "x" gives -999.
		int mGachaStartId = -999;
		if (!string.IsNullOrEmpty(_gachaIdStr))
		{
			if (!int.TryParse(_gachaIdStr, out mGachaStartId))
			{
				mGachaStartId = -999;
			}
		}
		Singleton<UserStatus>.GetInstance().mGachaStartId = mGachaStartId;
		Dorbetor.Scene.LoadLevel("Gacha", false);
	}

	private void SetChangeGroupChat(string _roomIdxStr)
	{
		// 0 is the fallback room id when the string is empty or will not parse as a long.
		long directStartingRoomId = 0L;
		if (!string.IsNullOrEmpty(_roomIdxStr))
		{
			if (!long.TryParse(_roomIdxStr, out directStartingRoomId))
			{
				directStartingRoomId = 0L;
			}
		}
		UserStatus instance = Singleton<UserStatus>.GetInstance();
		instance.m_isMoveChat = true;
		instance.m_isBackGuild = false;
		instance.directStartingRoomId = directStartingRoomId;
		Dorbetor.Scene.LoadLevel("Friend", false);
	}

	private void SetOpenTotalInfo(string _value)
	{
		// The URL goes through Utility.convertUrl before it is stored. The panel is then
		// activated, and the player clock's current time is saved as the open time.
		Singleton<UserStatus>.GetInstance().totalInfoUrl = Utility.convertUrl(_value);
		this.m_menuTotalInfo.gameObject.SetActive(true);
		Singleton<UserStatus>.GetInstance().totalInfoDate = Singleton<UserStatus>.GetInstance().playerBasic.now();
	}

	private void SetCpPurchase()
	{
		// The two callbacks reopen or close the return button around the purchase flow.
		CpPurchase.StartPurchasingSomeCp(new RequestManager.RequestCb(this._OpenBtnReturn), new RequestManager.RequestCb(this.CloseBtnReturn));
	}

	private void SetChangeMapSpecial(string _areaIdStr)
	{
		// The dungeon id is always cleared. A numeric value sets only the ranking area id and
		// leaves the world id untouched; any other value picks the SPECIAL world.
		Singleton<UserStatus>.GetInstance().mMapStartDungeonId = 0;
		int mMapStartFromRankingAreaId;
		if (int.TryParse(_areaIdStr, out mMapStartFromRankingAreaId))
		{
			Singleton<UserStatus>.GetInstance().mMapStartFromRankingAreaId = mMapStartFromRankingAreaId;
		}
		else
		{
			Singleton<UserStatus>.GetInstance().mMapStartWorldId = GameData.WORLD_ID.SPECIAL;
		}
		Dorbetor.Scene.LoadLevel("Map", false);
		// The tutorial flag is set after LoadLevel is called.
		Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG.SHOW_DUN_SPECIAL);
	}

	private void SetChangeMapMulti()
	{
		Singleton<UserStatus>.GetInstance().mMapStartDungeonId = 0;
		Singleton<UserStatus>.GetInstance().mMapStartWorldId = GameData.WORLD_ID.MULTI;
		Dorbetor.Scene.LoadLevel("Map", false);
		Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG.SHOW_DUN_MULTI);
	}

	private void SetChangeMapDungeonInfo(string _dungeonIdStr)
	{
		// An unparseable id is logged and falls back to dungeon 0, which is still used below.
		int num = 0;
		int did;
		if (int.TryParse(_dungeonIdStr, out did))
		{
			num = did;
		}
		else
		{
			Dorbetor.Log.e("Unknown dungeon ID :" + _dungeonIdStr);
		}
		// The world type comes from the dungeon id through Did2Wid and TellDungeonType. It is used
		// only to choose the tutorial flag; the start world itself is always NO.
		int wid = Quest.Did2Wid(num);
		GameData.WORLD_ID worldId = Quest.TellDungeonType(wid);
		Singleton<UserStatus>.GetInstance().mMapStartWorldId = GameData.WORLD_ID.NO;
		Singleton<UserStatus>.GetInstance().mMapStartDungeonId = num;
		Dorbetor.Scene.LoadLevel("Map", false);
		switch (worldId)
		{
		case GameData.WORLD_ID.MULTI:
			Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG.PLAY_DUN_MULTI);
			break;
		case GameData.WORLD_ID.SPECIAL:
			Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG.PLAY_DUN_SPECIAL);
			break;
		default:
			Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG.SHOW_DUN_SINGLE);
			break;
		}
	}

	private void RequestFriendDetailCb(PlayerData.Detail _playerDetail)
	{
		// This restores the colliders that ClickBanner switched off for PICKUP_USER.
		KeyboardGamepad.EnablingColliders(true, 3.40282347E+38f);
		// The profile is shown with every callback and every override left null.
		MonoSingleton<CommonUserStatus>.GetInstance().SetData(new CommonUserStatus.Maker
		{
			playerDetail = _playerDetail,
			closeCb = null,
			cancelBtnCb = null,
			chatBtnCb = null,
			friendRequestingBtnCb = null,
			limitReachedBtnCb = null,
			unfriendBtnCb = null,
			yesBtnsCb = null,
			noBtnsCb = null,
			overridenFndStat = null,
			overridenLoginTime = null
		});
	}

	/// <summary>
	/// Plays the return frame's open and close clips by name on its Animation component.
	/// </summary>
	private class ReturnBtnAnime
	{
		private Animation mAnime;

		private bool mInitialStop = true;

		public ReturnBtnAnime(GameObject go)
		{
			this.mAnime = go.GetComponent<Animation>();
		}

		public void Show()
		{
			this.mAnime.Play("MenuHeadBtnReturnOpen");
		}

		public void Hide()
		{
			this.mAnime.Play("MenuHeadBtnReturnClose");
		}

		public bool IsAnimating()
		{
			// True while either clip is playing, so callers can poll and wait for a transition to
			// finish.
			return this.mAnime.IsPlaying("MenuHeadBtnReturnOpen") || this.mAnime.IsPlaying("MenuHeadBtnReturnClose");
		}

		public void Update()
		{
		}
	}
}
