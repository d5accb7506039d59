/*
 * Singleton that sends the screens' server requests and writes the replies into UserStatus,
 * GameData and related stores. Most calls go through SendHome, which counts pending and
 * state-changing requests, runs the success handler and reports or retries failures. SendRetry and
 * RequestOrderBeginDungeon do their own counting. The popup polls keep their own busy flags and
 * next-allowed times, so each has at most one request in flight.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 画面からのサーバリクエストの窓口.
/// 各Request*はXRequest.CreateをServerWebRequestFacadeで送り、応答をUserStatusに入れる.
/// </summary>
public class RequestManager : MonoSingleton<RequestManager>
{
	public delegate void RequestCb();
	public delegate void FailedResponse(ServerWebResponse res);
	public delegate void voidBoolDlg(bool b);

	// マスターデータのキャッシュハッシュの保存キー.
	private const string MASTER_DATA_HASH_KEY = "MasterDataHash";

	/// <summary>
	/// Raised before each send and lowered once per finished attempt, including resends, so it is
	/// zero only when nothing is waiting.
	/// </summary>
	private int m_requestCount = 0;			// 応答待ちのリクエスト数.
	/// <summary>
	/// Counted only for sends flagged as orders, so it is always part of m_requestCount.
	/// </summary>
	private int m_orderRequestCount = 0;	// 応答待ちの命令(状態を変える)リクエスト数.
	/// <summary>
	/// Set only when RequestMasterData succeeds and cleared by RemoveMasterData.
	/// </summary>
	private bool m_isEnableMasterData = false;

	public bool GetIsRequesting()
	{
		return m_requestCount > 0;
	}

	public bool GetIsOrderRequesting()
	{
		return m_orderRequestCount > 0;
	}

	public bool GetIsEnableMasterData()
	{
		return m_isEnableMasterData;
	}

	/// <summary>
	/// マスターデータを捨てる(次に取り直す).
	/// </summary>
	public void RemoveMasterData()
	{
		m_isEnableMasterData = false;
		// The stored hash is dropped together with the flag, and PlayerPrefs.Save writes the
		// change out at once.
		PlayerPrefs.DeleteKey(MASTER_DATA_HASH_KEY);
		PlayerPrefs.Save();
	}

	//------------------------------------------------------------
	// ホーム(Menuシーン)のリクエスト.
	//------------------------------------------------------------

	// ポップアップの問い合わせ間隔の既定値(秒).
	private const float HOME_POPUP_SPAN = 30.0f;
	private const float CHAT_POPUP_SPAN = 10.0f;

	private bool m_isHomePopupRequesting = false;
	private float m_nextHomePopupTime = 0.0f;
	private bool m_isChatPopupRequesting = false;
	private float m_nextChatPopupTime = 0.0f;
	/// <summary>
	/// Server time of the newest chat popup stored; it is sent with each poll and only raised by a
	/// newer message.
	/// </summary>
	private long m_chatPopupPreTime = 0;

	// 送って、応答が来たら成功ならonOk、失敗ならエラーウィンドウを出してresultCb(false).
	// 注文でなくresultCbもなければ、ウィンドウを閉じたら送り直す (成功するまで応答待ちに数える).
	private void SendHome(ServerWebRequestFunctions funcs, bool isOrder, System.Action<ServerWebResponse> onOk, voidBoolDlg resultCb)
	{
		++m_requestCount;
		if (isOrder)
		{
			++m_orderRequestCount;
		}
		ServerWebRequestFacade.Request(
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				// The reply is read from the access manager of the server type that the facade
				// reports.
				ServerWebResponse res = ServerWebAccessManager.Instance(type).GetResponseData();
				// Counts drop before onOk runs, so inside onOk GetIsRequesting no longer includes
				// this request.
				EndHome(isOrder);
				onOk(res);
				if (resultCb != null)
				{
					resultCb(true);
				}
			},
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				ServerWebResponse res = ServerWebAccessManager.Instance(type).GetResponseData();
				// On a resend, the close callback lowers the count and SendHome raises it again,
				// so GetIsRequesting stays true through the error window and every retry.
				if (resultCb == null && !isOrder)
				{
					MonoSingleton<CommonWindow>.GetInstance().Open(res, delegate()
					{
						EndHome(isOrder);
						SendHome(funcs, isOrder, onOk, resultCb);
					});
					return;
				}
				// Orders and requests with a result callback are not resent; the error window
				// opens and resultCb, if any, gets false.
				EndHome(isOrder);
				MonoSingleton<CommonWindow>.GetInstance().Open(res, null);
				if (resultCb != null)
				{
					resultCb(false);
				}
			},
			funcs);
	}

	private void EndHome(bool isOrder)
	{
		--m_requestCount;
		if (isOrder)
		{
			--m_orderRequestCount;
		}
	}

	// プレイヤー基本データ(チュートリアル段階、工房、サーバ時刻).
	public void RequestPlayerBasic()
	{
		SendHome(UserBasicDataRequest.Create(), false, delegate(ServerWebResponse res)
		{
			SSvPlayerBasicData data = ((UserBasicDataResponse)res).player_basic;
			UserStatus userStatus = Singleton<UserStatus>.GetInstance();
			userStatus.playerBasic.tutorialStep = data.tutorial_step;
			// Offset is server minus device UTC seconds and feeds PlayerData.Basic.now; server
			// 1000 against device 990 gives 10.
			userStatus.playerBasic.serverTimeDiff = data.serverTime - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			SetFactory(data.factory_chemist);
			SetFactory(data.factory_magic);
		}, null);
	}

	private void SetFactory(SSvPlayerDataFactory data)
	{
		// Missing data or type 0 is skipped; otherwise the entry for that factory type is
		// replaced.
		if (data == null || data.type == 0)
		{
			return;
		}
		PlayerData.Factory factory = new PlayerData.Factory();
		factory.lv = data.lv;
		factory.createNum = data.create_num;
		factory.createEndTime = data.create_end_time;
		Singleton<UserStatus>.GetInstance().playerFactories[data.type] = factory;
	}

	// ホーム(交換メニュー).
	public void RequestHome(RequestCb cb)
	{
		SendHome(HomeRequest.Create(), false, delegate(ServerWebResponse res)
		{
			HomeResponse home = (HomeResponse)res;
			UserStatus userStatus = Singleton<UserStatus>.GetInstance();
			// The list is rebuilt, so menus missing from the reply disappear.
			userStatus.tradeMenus.Clear();
			if (home.shop_menu != null)
			{
				foreach (SSvShopType shop in home.shop_menu)
				{
					GameData.TradeMenu menu = new GameData.TradeMenu();
					menu.type = shop.type;
					menu.eventId = shop.event_id;
					menu.name = shop.button;
					menu.navi = shop.navi;
					userStatus.tradeMenus.Add(menu);
				}
			}
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// ログインボーナス.
	public void RequestLoginBonus(RequestCb cb)
	{
		SendHome(LoginBonusRequest.Create(), false, delegate(ServerWebResponse res)
		{
			SSvLoginBonus data = ((LoginBonusResponse)res).login_bonus_data;
			PlayerData.LoginBonus bonus = new PlayerData.LoginBonus();
			bonus.month = data.month;
			bonus.loginNum = data.login_num;
			// A null message is stored as empty.
			bonus.message = data.message == null ? string.Empty : data.message;
			if (data.item_list != null)
			{
				foreach (SSvLoginBonusItem item in data.item_list)
				{
					PlayerData.LoginBonusItem bonusItem = new PlayerData.LoginBonusItem();
					bonusItem.stdId = item.stdid;
					bonusItem.num = item.num;
					bonus.itemList.Add(bonusItem);
				}
			}
			Singleton<UserStatus>.GetInstance().playerLoginBonus = bonus;
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// ホーム呼び出し(参加中のゲーム). 間隔をあけて問い合わせる.
	public void RequestPlayerHomePopup()
	{
		// Extra calls are ignored while a poll is in flight or before the next allowed time, so
		// this can be called often.
		if (m_isHomePopupRequesting || Time.time < m_nextHomePopupTime)
		{
			return;
		}
		m_isHomePopupRequesting = true;
		SendHome(MatchingFindCurrentStatusRequest.Create(), false, delegate(ServerWebResponse res)
		{
			MatchingFindCurrentStatusResponse status = (MatchingFindCurrentStatusResponse)res;
			m_isHomePopupRequesting = false;
			// A positive reload_time in seconds overrides the 30 s default; reload_time 0 puts the
			// next poll 30 s later.
			m_nextHomePopupTime = Time.time + (status.reload_time > 0 ? status.reload_time : HOME_POPUP_SPAN);
			// A popup is stored only for a non-zero room with a named actor; otherwise the
			// previous popup stays.
			if (status.room_id != 0 && !string.IsNullOrEmpty(status.actor_name))
			{
				PlayerData.HomePopup popup = new PlayerData.HomePopup();
				popup.action = PlayerData.HomePopup.ACT.JOIN;
				popup.actorName = status.actor_name;
				popup.questName = status.quest_name;
				popup.roomId = status.room_id;
				popup.dungeonId = status.dungeon_id;
				Singleton<UserStatus>.GetInstance().playerHomePopup = popup;
			}
		}, delegate(bool success)
		{
			// Runs after onOk on success and alone on failure, so the busy flag always clears.
			// Because a result callback is passed, a failed poll is not resent; it shows the error
			// and waits the default span.
			m_isHomePopupRequesting = false;
			if (!success)
			{
				m_nextHomePopupTime = Time.time + HOME_POPUP_SPAN;
			}
		});
	}

	// グループチャットの新着. 間隔をあけて問い合わせる.
	public void RequestChatPopup()
	{
		if (m_isChatPopupRequesting || Time.time < m_nextChatPopupTime)
		{
			return;
		}
		m_isChatPopupRequesting = true;
		// The last seen message time goes with each poll.
		SendHome(ChatPopupRequest.Create(m_chatPopupPreTime), false, delegate(ServerWebResponse res)
		{
			ChatPopupResponse chat = (ChatPopupResponse)res;
			m_isChatPopupRequesting = false;
			m_nextChatPopupTime = Time.time + (chat.reloadTime > 0 ? chat.reloadTime : CHAT_POPUP_SPAN);
			// Only a non-empty message newer than the last one replaces chatPopup, so a message
			// with an equal time is not shown twice.
			if (!string.IsNullOrEmpty(chat.msg) && chat.time > m_chatPopupPreTime)
			{
				m_chatPopupPreTime = chat.time;
				PlayerData.ChatPopup popup = new PlayerData.ChatPopup();
				popup.tid = chat.tid;
				popup.msg = chat.msg;
				Singleton<UserStatus>.GetInstance().chatPopup = popup;
			}
		}, delegate(bool success)
		{
			m_isChatPopupRequesting = false;
			if (!success)
			{
				m_nextChatPopupTime = Time.time + CHAT_POPUP_SPAN;
			}
		});
	}

	// 引き継ぎ情報.
	public void RequestTakeoverInfo(System.Action<PlayerData.TakeOverInfo> cb)
	{
		SendHome(CommonGetAccountTransferInfoRequest.Create(), false, delegate(ServerWebResponse res)
		{
			CommonGetAccountTransferInfoResponse info = (CommonGetAccountTransferInfoResponse)res;
			PlayerData.TakeOverInfo takeOver = new PlayerData.TakeOverInfo();
			takeOver.id = info.transfer_id;
			takeOver.limitTime = info.limit_time;
			Singleton<UserStatus>.GetInstance().takeOverInfo = takeOver;
			// The same object is stored in UserStatus and passed to cb.
			cb(takeOver);
		}, null);
	}

	// チャットの定型文.
	public void RequestMsgSetting()
	{
		SendHome(PresetListRequest.Create(), false, delegate(ServerWebResponse res)
		{
			string[] datas = ((PresetListResponse)res).datas;
			string[] msgs = Singleton<UserStatus>.GetInstance().mPresetMsgs;
			for (int i = 0; i < msgs.Length; i++)
			{
				// Every slot of the existing array is overwritten, and slots the reply lacks
				// become empty; with 2 slots and one entry in datas, the second slot is emptied.
				msgs[i] = datas != null && i < datas.Length ? datas[i] : string.Empty;
			}
		}, null);
	}

	public void RequestOrderEditMsgSetting(voidBoolDlg cb, int[] ids, string[] messages)
	{
		SendHome(PresetEditRequest.Create(ids, messages), true, delegate(ServerWebResponse res)
		{
			string[] msgs = Singleton<UserStatus>.GetInstance().mPresetMsgs;
			for (int i = 0; i < ids.Length; i++)
			{
				// ids are 1-based slot numbers, so id 1 writes slot 0. This runs only on success,
				// so the stored presets change only after the server accepts them.
				msgs[ids[i] - 1] = messages[i];
			}
		}, cb);
	}

	// 自動発言.
	public void RequestAutoWords(RequestCb cb)
	{
		SendHome(AutowordsListRequest.Create(), false, delegate(ServerWebResponse res)
		{
			SSvAutoWord[] awords = ((AutowordsListResponse)res).awords;
			List<SSvAutoWord> words = Singleton<UserStatus>.GetInstance().mAutoWords;
			// The list object is cleared and refilled in place rather than replaced.
			words.Clear();
			if (awords != null)
			{
				words.AddRange(awords);
			}
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	public void RequestOrderEditAutoWords(voidBoolDlg cb, int[] ids, string[] titles, string[] msgs, int[] toggles)
	{
		SendHome(AutowordsEditRequest.Create(ids, titles, msgs, toggles), true, delegate(ServerWebResponse res)
		{
			List<SSvAutoWord> words = Singleton<UserStatus>.GetInstance().mAutoWords;
			// Updates by position, not by id, and stops at the shorter of ids and the stored list.
			for (int i = 0; i < ids.Length && i < words.Count; i++)
			{
				words[i].title = titles[i];
				words[i].msg = msgs[i];
				words[i].toggle = toggles[i];
			}
		}, cb);
	}

	//------------------------------------------------------------
	// マップ(Mapシーン)のリクエスト.
	//------------------------------------------------------------

	// STP回復とアドオンストーン購入の即時回復魔法の種類.
	private const int CP_IMMEDIATE_STP = 1;
	private const int CP_IMMEDIATE_ADDON_STONE = 2;

	// マスターデータ(プレイヤーランク、スタミナ回復秒、即時回復のCP、開放コンテンツ、アドオン、ゲームパラメータ).
	public void RequestMasterData(RequestCb cb = null)
	{
		SendHome(GetBaseDataRequest.Create(0, 0, 1), false, delegate(ServerWebResponse res)
		{
			GetBaseDataResponse data = (GetBaseDataResponse)res;
			GameData.playerRank.Clear();
			if (data.player_rank_list != null)
			{
				GameData.playerRank.AddRange(data.player_rank_list);
			}
			GameData.stpHealSec = data.sv_def.stp_heal_sec;
			if (data.line_mes != null)
			{
				GameData.lineMessages = data.line_mes;
			}
			UserStatus userStatus = Singleton<UserStatus>.GetInstance();
			if (data.cp_immediate_list != null)
			{
				// Only types 1 and 2 are read; any other type is ignored.
				foreach (SSvCpImmediate cpImmediate in data.cp_immediate_list)
				{
					if (cpImmediate.type == CP_IMMEDIATE_STP)
					{
						GameData.stpRecoverCp = cpImmediate.value;
					}
					else if (cpImmediate.type == CP_IMMEDIATE_ADDON_STONE)
					{
						userStatus.playerHomePub.addonStoneCp = cpImmediate.value;
					}
				}
			}
			if (data.equip_addon_list != null)
			{
				GameData.addonList = data.equip_addon_list;
			}
			if (data.game_param_list != null)
			{
				foreach (SSvGameParam param in data.game_param_list)
				{
					// A later entry with the same key overwrites an earlier one.
					GameParam.mParams[param.key] = param.value;
				}
			}
			if (data.menu_list != null)
			{
				foreach (SSvMenuInfo menu in data.menu_list)
				{
					// A non-zero enable_flag means the content is open.
					userStatus.openContents[menu.id] = menu.enable_flag != 0;
				}
			}
			// Set after every table is written, so a true GetIsEnableMasterData means the whole
			// reply was applied.
			m_isEnableMasterData = true;
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// プレイヤーの状態 (ホームの応答の state). 上限はプレイヤーランクから.
	public void RequestPlayerState(RequestCb cb = null)
	{
		SendHome(HomeRequest.Create(), false, delegate(ServerWebResponse res)
		{
			HomeResponse home = (HomeResponse)res;
			SSvPlayerState data = home.state;
			UserStatus userStatus = Singleton<UserStatus>.GetInstance();
			// The clock offset is also refreshed from this reply, so stamina timing follows the
			// latest server time.
			userStatus.playerBasic.serverTimeDiff = home.server_time - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			PlayerData.State state = new PlayerData.State();
			state.level = data.level;
			state.exp = data.exp;
			state.money = data.money;
			state.cp = data.cp;
			state.boostTime = data.boost_time;
			state.boostTitle = data.boost_title;
			state.stpVal = data.stp_val;
			state.stpTime = data.stp_time;
			// The heal interval comes from master data, so RequestMasterData must have run first
			// or whatever GameData held is used.
			state.stpHealSec = GameData.stpHealSec;
			// Caps come from the rank entry that matches the level. With no match, expMax, stpMax
			// and sslot stay 0, and stpNow then returns stpVal unchanged.
			foreach (SSvPlayerRank rank in GameData.playerRank)
			{
				if (rank.rank == data.level)
				{
					state.expMax = rank.exp;
					state.stpMax = rank.stp;
					state.sslot = rank.sslot;
				}
			}
			userStatus.playerState = state;
			// A null info list keeps the previous banners; a present list replaces them.
			if (data.info_list != null)
			{
				userStatus.playerHomePub.infoList.Clear();
				foreach (SSvPlayerDataPubInfo info in data.info_list)
				{
					PlayerData.PubInfo pub = new PlayerData.PubInfo();
					pub.name = info.name;
					pub.action = (GameData.BANNER_ACTION)info.action;
					pub.actionValue = info.action_value;
					userStatus.playerHomePub.infoList.Add(pub);
				}
			}
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// 所持アイテム.
	public void RequestItemStock(RequestCb cb = null)
	{
		SendHome(ItemListRequest.Create(), false, delegate(ServerWebResponse res)
		{
			SSvItemData[] list = ((ItemListResponse)res).list;
			// A new dictionary keyed by stdId replaces the stock, and a repeated stdId keeps its
			// last entry; std_id 12 gets the icon Item/item_12_s.png.
			Dictionary<int, ItemData> stock = new Dictionary<int, ItemData>();
			if (list != null)
			{
				foreach (SSvItemData data in list)
				{
					ItemData item = new ItemData();
					item.stdId = data.std_id;
					item.type = (ItemData.TYPE)data.type;
					item.name = data.name;
					item.num = data.num;
					item.flavorText = data.flavor_text == null ? string.Empty : data.flavor_text;
					item.fileIconS = "Item/item_" + data.std_id + "_s.png";
					stock[item.stdId] = item;
				}
			}
			Singleton<UserStatus>.GetInstance().itemStock = stock;
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// ワールドのエリア.
	public void RequestQuestArea(int _worldId, RequestCb cb = null)
	{
		SendHome(QuestAreaRequest.Create(_worldId, 0), false, delegate(ServerWebResponse res)
		{
			SSvQuestArea[] list = ((QuestAreaResponse)res).area_data_list;
			Dictionary<int, PlayerData.Area> areas = new Dictionary<int, PlayerData.Area>();
			if (list != null)
			{
				foreach (SSvQuestArea data in list)
				{
					PlayerData.Area area = new PlayerData.Area();
					area.title = data.title;
					area.fileBg = data.file_bg;
					areas[data.area_id] = area;
				}
			}
			// Stored per world id, so loading another world keeps this world's areas.
			Singleton<UserStatus>.GetInstance().playerAreas[_worldId] = areas;
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// エリアのダンジョン.
	public void RequestQuestDungeon(int _worldId, int _areaId, RequestCb cb = null)
	{
		SendHome(QuestDungeonRequest.Create(_worldId, _areaId, 0), false, delegate(ServerWebResponse res)
		{
			SSvQuestDungeon[] list = ((QuestDungeonResponse)res).dungeon_data_list;
			List<Quest.Dungeon> dungeons = Singleton<UserStatus>.GetInstance().mapDungeons;
			// The shared list is cleared and refilled in place, so anyone holding it sees the new
			// dungeons.
			dungeons.Clear();
			if (list != null)
			{
				foreach (SSvQuestDungeon data in list)
				{
					dungeons.Add(new Quest.Dungeon(data));
				}
			}
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// 参加募集中のダンジョン.
	public void RequestQuestDungeonJoin(RequestCb cb = null)
	{
		SendHome(QuestDungeonJoinRequest.Create(0), false, delegate(ServerWebResponse res)
		{
			SSvQuestDungeonJoin[] list = ((QuestDungeonJoinResponse)res).dungeon_join_data_list;
			List<Quest.DungeonJoin> joins = Singleton<UserStatus>.GetInstance().joinDungeons;
			// Cleared and refilled in place, like the dungeon list.
			joins.Clear();
			if (list != null)
			{
				foreach (SSvQuestDungeonJoin data in list)
				{
					joins.Add(new Quest.DungeonJoin(data));
				}
			}
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// ブーストの効果時間 (1時間).
	private const long BOOST_SEC = 3600;

	// ブーストアイテムを使う. 成功したらブースト時間 (始まり + 効果時間) を入れ、_isShowResult なら知らせる.
	public void RequestOrderUseBoostItem(int _stdId, bool _isShowResult)
	{
		SendHome(BoostItemUseRequest.Create(_stdId), true, delegate(ServerWebResponse res)
		{
			BoostItemUseResponse boost = (BoostItemUseResponse)res;
			UserStatus userStatus = Singleton<UserStatus>.GetInstance();
			// boost_time is the start and the stored value the end, so a start of 1000 is stored
			// as 4600.
			userStatus.playerState.boostTime = boost.boost_time + BOOST_SEC;
			userStatus.playerState.boostTitle = boost.boost_title;
			ItemData item;
			// The local count drops by one without reloading the stock; an item not in the stock
			// is skipped.
			if (userStatus.itemStock.TryGetValue(_stdId, out item))
			{
				--item.num;
			}
			if (_isShowResult)
			{
				MonoSingleton<CommonWindow>.GetInstance().Open("MapUseBoostComplete", null);
				MonoSingleton<CommonWindow>.GetInstance().SetBodyReplace("[name]", boost.boost_title);
			}
		}, null);
	}

	// CPでスタミナを全回復する.
	public void SendRecoverStpRequest(RequestCb cb)
	{
		SendHome(UserRecoverApRequest.Create(CP_IMMEDIATE_STP), true, delegate(ServerWebResponse res)
		{
			// A reply with is_success 0 changes nothing and skips cb.
			if (((UserRecoverApResponse)res).is_success == 0)
			{
				return;
			}
			UserStatus userStatus = Singleton<UserStatus>.GetInstance();
			PlayerData.State state = userStatus.playerState;
			// CP drops by the master-data price, and stamina is set to full with its timestamp at
			// the current server time, so stpNow counts from here.
			state.cp -= GameData.stpRecoverCp;
			state.stpVal = state.stpMax;
			state.stpTime = userStatus.playerBasic.now();
			if (cb != null)
			{
				cb();
			}
		}, null);
	}
	//------------------------------------------------------------
	// 戦闘(ActionMainシーン)のリクエスト.
	//------------------------------------------------------------

	public delegate void EquipedDataCb(string icon, float atk_speed, float move_speed);

	// マスターデータ(コンボ、スキル攻撃、Tips、敵).
	public void RequestBaseData(System.Action<GetBaseDataResponse> cb)
	{
		SendHome(GetBaseDataRequest.Create(0, 0, 0), false, delegate(ServerWebResponse res)
		{
			// Returns the raw reply; nothing is stored.
			cb((GetBaseDataResponse)res);
		}, null);
	}

	// 参加者の装備パラメータ.
	public void RequestUserEquipList(int[] user_ids, System.Action<SSvActionEquip[]> cb)
	{
		// Two zero-filled arrays of the same length as user_ids are sent with the ids.
		SendHome(UserEquipListRequest.Create(user_ids, new int[user_ids.Length], new int[user_ids.Length]), false, delegate(ServerWebResponse res)
		{
			cb(((UserEquipListResponse)res).equip_param);
		}, null);
	}

	// 装備中の武器(アイコン、攻撃速度、移動速度).
	public void RequestGetEquipedData(int user_id, bool is_npc, EquipedDataCb cb, bool is_ghost)
	{
		// The flags are sent as 1 or 0.
		SendHome(DeckEquipedRequest.Create(user_id, is_npc ? 1 : 0, is_ghost ? 1 : 0), false, delegate(ServerWebResponse res)
		{
			DeckEquipedResponse data = (DeckEquipedResponse)res;
			cb(data.weapon_base_id.ToString(), data.atk_speed, data.move_speed);
		}, null);
	}

	// クエスト終了(結果).
	public void RequestQuestEnd(QuestEndRequest req, voidBoolDlg cb)
	{
		SendHome(req, true, delegate(ServerWebResponse res)
		{
			// The result is stored only on success. Since cb is passed as the result callback, a
			// failure is reported as false and not resent.
			Singleton<UserStatus>.GetInstance().dungeonResult = new DungeonData.Result(((QuestEndResponse)res).end_data);
		}, cb);
	}

	// ミーティングルームの発言.
	public void RequestMeetingFreeChat(RequestCb cb, long room_id, string msg)
	{
		SendHome(MeetingFreeChatRequest.Create(room_id, msg), false, delegate(ServerWebResponse res)
		{
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// フレンド一覧.
	public void RequestPlayerFriends(bool isBattle, bool isShowError)
	{
		SendHome(FriendListRequest.Create(), false, delegate(ServerWebResponse res)
		{
			// Only id and name are copied, so level and loginTime stay 0.
			SSvFriendData[] datas = ((FriendListResponse)res).datas;
			List<PlayerData.Friend> friends = Singleton<UserStatus>.GetInstance().playerFriends;
			friends.Clear();
			if (datas != null)
			{
				foreach (SSvFriendData d in datas)
				{
					PlayerData.Friend f = new PlayerData.Friend();
					f.id = d.id;
					f.name = d.name;
					friends.Add(f);
				}
			}
		}, null);
	}

	public void RequestAutoWords(RequestCb cb, bool isBattle, bool isShowError)
	{
		RequestAutoWords(cb);
	}

	public void RequestMsgSetting(bool isOrder, bool isBattle)
	{
		RequestMsgSetting();
	}

	//------------------------------------------------------------
	// ストーリー(Adventureシーン)とマッチングのリクエスト.
	//------------------------------------------------------------

	// 送って、失敗ならエラーウィンドウを出し、閉じたら送り直す. 成功するまで応答待ちに数える.
	private void SendRetry(ServerWebRequestFunctions funcs, System.Action<ServerWebResponse> onOk)
	{
		// Raised once and lowered on success or when the error window closes; a resend raises it
		// again, so it stays up until success.
		++m_requestCount;
		ServerWebRequestFacade.Request(
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				--m_requestCount;
				onOk(ServerWebAccessManager.Instance(type).GetResponseData());
			},
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				// Every failure opens the error window and resends after it closes, with no
				// attempt limit.
				MonoSingleton<CommonWindow>.GetInstance().Open(ServerWebAccessManager.Instance(type).GetResponseData(), delegate()
				{
					--m_requestCount;
					SendRetry(funcs, onOk);
				});
			},
			funcs);
	}

	// シーケンスチュートリアルの済みフラグ(サーバ保存分)を端末に入れる.
	public void RequestSeqTutorial()
	{
		SendRetry(TutorialLoadRequest.Create(), delegate(ServerWebResponse res)
		{
			SSvTutorialFlag[] flags = ((TutorialLoadResponse)res).flags;
			if (flags == null)
			{
				return;
			}
			foreach (SSvTutorialFlag flag in flags)
			{
				// Only flags with a non-zero value are set; zero values do not clear local flags.
				if (flag.val != 0)
				{
					Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag((GameData.SEQ_TUTORIAL_FLAG)flag.tag);
				}
			}
		});
	}

	// 所持キャラクタ.
	public void RequestPlayerActors()
	{
		SendRetry(ActorListRequest.Create(), delegate(ServerWebResponse res)
		{
			// The server's actor list is stored as it is.
			Singleton<UserStatus>.GetInstance().playerActors = ((ActorListResponse)res).actor_list;
		});
	}

	// 使用中のキャラクタ.
	public void RequestCurrentActor()
	{
		SendRetry(CurrentActorRequest.Create(), delegate(ServerWebResponse res)
		{
			SSvActor actor = ((CurrentActorResponse)res).current_actor;
			// A null actor leaves the current name unchanged.
			if (actor != null)
			{
				Singleton<UserStatus>.GetInstance().playerActor.name = actor.name;
			}
		});
	}

	// ストーリーのコマンド列.
	public void RequestAdvData(int _dungeonId, AdvData.TYPE _type)
	{
		SendRetry(AdvDataRequest.Create(_dungeonId, (int)_type), delegate(ServerWebResponse res)
		{
			SSvAdvData[] list = ((AdvDataResponse)res).adv_data_list;
			List<AdvData.Data> datas = new List<AdvData.Data>();
			if (list != null)
			{
				foreach (SSvAdvData data in list)
				{
					datas.Add(new AdvData.Data(data));
				}
			}
			Singleton<UserStatus>.GetInstance().advData = datas;
		});
	}

	// 入るダンジョン.
	public void RequestPlayerDungeon(int _dungeonId, long _roomId, int _startMode)
	{
		SendRetry(QuestDungeonStdIdRequest.Create(_dungeonId, _roomId, _startMode), delegate(ServerWebResponse res)
		{
			SSvQuestDungeon data = ((QuestDungeonStdIdResponse)res).dungeon_data;
			// A null dungeon in the reply clears playerDungeon.
			Singleton<UserStatus>.GetInstance().playerDungeon = data == null ? null : new Quest.Dungeon(data);
		});
	}

	// チュートリアルの段階を書く.
	public void RequestOrderWriteTutorialStep(RequestCb cb, int _step, bool _isOrder)
	{
		// _isOrder decides the counting. Because no result callback is given, a failed non-order
		// request is resent until it succeeds, while a failed order is dropped after the error
		// window.
		SendHome(TutorialStepRequest.Create(_step), _isOrder, delegate(ServerWebResponse res)
		{
			Singleton<UserStatus>.GetInstance().playerBasic.tutorialStep = _step;
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// ダンジョンを始める (ルーム、遊び方、一緒に遊ぶユーザ). 結果は cb に、成功ならnull、失敗なら応答.
	public void RequestOrderBeginDungeon(long _roomId, Matching.ConnectType _type, List<int> _users, FailedResponse cb, bool _isOrder)
	{
		// Null users become an empty array, and the count is sent along with the ids.
		int[] users = _users == null ? new int[0] : _users.ToArray();
		++m_requestCount;
		if (_isOrder)
		{
			++m_orderRequestCount;
		}
		ServerWebRequestFacade.Request(
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				// Counts on its own and uses EndHome to undo it. It never resends: cb gets null on
				// success and the reply on failure, with no error window.
				EndHome(_isOrder);
				cb(null);
			},
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				EndHome(_isOrder);
				cb(ServerWebAccessManager.Instance(type).GetResponseData());
			},
			QuestStartRequest.Create(_roomId, (int)_type, users.Length, users));
	}

	//------------------------------------------------------------
	// 装備・カードのリクエスト.
	//------------------------------------------------------------

	// 所持カードと装備セット (DeckList.do).
	public void RequestCardStock()
	{
		SendHome(DeckListRequest.Create(), false, delegate(ServerWebResponse res)
		{
			DeckListResponse deck = (DeckListResponse)res;
			UserStatus us = Singleton<UserStatus>.GetInstance();
			// A new list replaces cardStock, so holders of the old list keep the old cards.
			us.cardStock = new List<CardData>();
			if (deck.card != null)
			{
				foreach (SSvCardData data in deck.card)
				{
					us.cardStock.Add(new CardData(data));
				}
			}
			PlayerData.ActorEquiped equiped = us.actorEquiped;
			equiped.sheet.Clear();
			equiped.supports.Clear();
			us.equipCardIds.Clear();
			us.supportEquipCardIds.Clear();
			us.allCardIdsButCurrentSet.Clear();
			us.equipedCards.Clear();
			if (deck.equiped == null || deck.equiped.Length == 0)
			{
				// Every derived list was cleared above, so a reply without equip data leaves no
				// sets and no equipped cards.
				return;
			}
			// Only the first equip entry is read.
			SSvEquipData equip = deck.equiped[0];
			for (int i = 0; i < equip.sheet.Length; i++)
			{
				SSvEquipSetSheet data = equip.sheet[i];
				// A null eq array counts as an empty set.
				List<long> ids = new List<long>(data.eq != null ? data.eq : new long[0]);
				CardData.ActorParam param = GetSheetParam(ids);
				PlayerData.SupportEquipSheet support = new PlayerData.SupportEquipSheet();
				if (data.supports != null)
				{
					support.id.AddRange(data.supports);
				}
				equiped.sheet.Add(param);
				equiped.supports.Add(support);
				// The sheet whose sid matches now becomes current: its cards and non-zero supports
				// fill the current lists, and the cards of the other sets go into
				// allCardIdsButCurrentSet.
				if (data.sid == equip.now)
				{
					equiped.now = i;
					us.equipCardIds.AddRange(ids);
					foreach (long id in support.id)
					{
						if (id != 0)
						{
							us.supportEquipCardIds.Add(id);
						}
					}
				}
				else
				{
					us.allCardIdsButCurrentSet.AddRange(ids);
				}
			}
			// Runs after cardStock and equipCardIds are rebuilt, since it matches the two against
			// each other.
			SetEquipedCards(us);
		}, null);
	}

	// 装備セットの戦力: カードの能力の合計と武器の属性
	private static CardData.ActorParam GetSheetParam(ICollection<long> _ids)
	{
		// Sums atk, matk, def and mdef over stock cards whose id is in _ids; ids not in stock add
		// nothing, and a repeated id counts once. Example: a weapon 10/0/2/0 and a helmet 0/0/5/3
		// give 20. weaponAttr comes from the last weapon found in stock order.
		CardData.ActorParam param = new CardData.ActorParam();
		foreach (CardData card in Singleton<UserStatus>.GetInstance().cardStock)
		{
			if (_ids.Contains(card.id))
			{
				param.actorScore += card.atk + card.matk + card.def + card.mdef;
				if (card.type == CardData.TYPE.WEAPON)
				{
					param.weaponAttr = card.attr;
				}
			}
		}
		return param;
	}

	// 使用中の装備セットのカード
	private static void SetEquipedCards(UserStatus us)
	{
		// The equipped list keeps stock order, not the set's order.
		us.equipedCards.Clear();
		foreach (CardData card in us.cardStock)
		{
			if (us.equipCardIds.Contains(card.id))
			{
				us.equipedCards.Add(card);
			}
		}
	}

	// サポートデッキの保存 (SupportDeckEdit.do). 成功したら使用中のサポートセットを入れ替える.
	public void RequestOrderSupportDeck(int _setId, PlayerData.SupportEquipSheet _sheet, bool _isOrder, voidBoolDlg _cb)
	{
		SendHome(SupportDeckEditRequest.Create(_setId, _sheet.id.ToArray()), _isOrder, delegate(ServerWebResponse res)
		{
			UserStatus us = Singleton<UserStatus>.GetInstance();
			// Only supportEquipCardIds changes, and only when the edited set is the current one.
			if (_setId != us.actorEquiped.now)
			{
				return;
			}
			us.supportEquipCardIds.Clear();
			foreach (long id in _sheet.id)
			{
				if (id != 0)
				{
					us.supportEquipCardIds.Add(id);
				}
			}
		}, _cb);
	}

	// 装備セットの保存 (DeckEdit.do). 成功したら使用中の装備セットを入れ替える.
	public void RequestOrderDeckEdit(int _setId, long[] _sheet, voidBoolDlg _cb)
	{
		// The score is computed from the local stock before sending and sent along with the set.
		CardData.ActorParam param = GetSheetParam(_sheet);
		SendHome(DeckEditRequest.Create(_setId, param.actorScore, _sheet), true, delegate(ServerWebResponse res)
		{
			UserStatus us = Singleton<UserStatus>.GetInstance();
			// _setId indexes sheet directly, so here it is the 0-based set position.
			us.actorEquiped.sheet[_setId] = param;
			if (_setId != us.actorEquiped.now)
			{
				return;
			}
			us.equipCardIds.Clear();
			us.equipCardIds.AddRange(_sheet);
			SetEquipedCards(us);
		}, _cb);
	}

	// 賢者の石を作る (CardEvolve.do). 成功したらカードを結果に替え、素材と料金を減らす.
	public void RequestOrderArtifact(CardData _card)
	{
		SendHome(CardEvolveRequest.Create(_card.id), true, delegate(ServerWebResponse res)
		{
			SSvEvoOrderData evo = ((CardEvolveResponse)res).evo_data;
			UserStatus us = Singleton<UserStatus>.GetInstance();
			RecipeData recipe = _card.artifactRecipe;
			if (recipe != null && us.cardStock != null)
			{
				// Removes matNums[i] cards of each material id, skipping the evolving card, and
				// removes fewer if the stock holds fewer. Find takes the first match, so matIds
				// {5} with matNums {2} removes the first two stdId-5 cards in stock order.
				for (int i = 0; i < recipe.matIds.Count; i++)
				{
					for (int j = 0; j < recipe.matNums[i]; j++)
					{
						CardData mat = us.cardStock.Find(c => c.stdId == recipe.matIds[i] && c != _card);
						if (mat != null)
						{
							us.cardStock.Remove(mat);
						}
					}
				}
			}
			// money in the reply is the amount charged, subtracted locally.
			us.playerState.money -= evo.money;
			// An upgrade replaces the card's data; without one the card is only flagged.
			if (evo.upgrade != null)
			{
				_card.SetData(evo.upgrade);
			}
			else
			{
				_card.isArtifact = true;
			}
		}, null);
	}

	//------------------------------------------------------------
	// ギルド(Guildシーン)と LINE の友だちのリクエスト.
	//------------------------------------------------------------

	public delegate void RequestFriendDetailDlg(PlayerData.Detail detail);
	public delegate void LineAddMemberToChatRoomMesCB(LineLineChatAddMemberMesResponse resp);

	// ユーザーの詳細.
	public void RequestFriendDetail(RequestFriendDetailDlg cb, int userId, bool isNpc, bool isBattle, bool isShowError)
	{
		SendHome(UserDetailRequest.Create(userId, isNpc ? 1 : 0), false, delegate(ServerWebResponse res)
		{
			UserDetailResponse data = (UserDetailResponse)res;
			PlayerData.Detail detail = new PlayerData.Detail();
			detail.id = data.id;
			detail.name = data.actorName;
			detail.level = data.level;
			detail.message = data.message;
			detail.lastLoginTime = data.lastLoginTime;
			detail.guildName = data.guild_name;
			// stat follows only the isNpc argument.
			detail.stat = isNpc ? PlayerData.FRIEND_STAT.NPC : PlayerData.FRIEND_STAT.NONE;
			cb(detail);
		}, null);
	}

	public void RequestFriendDetail(RequestFriendDetailDlg cb, PlayerData.Friend friend, bool isBattle, bool isShowError)
	{
		RequestFriendDetail(cb, friend.id, false, isBattle, isShowError);
	}

	// ギルドのホーム. メンバーをギルドポイントの多い順に貢献者にする.
	public void RequestGuildHome(RequestCb cb)
	{
		SendHome(GuildHomeRequest.Create(), false, delegate(ServerWebResponse res)
		{
			SSvGuildMemberData[] members = ((GuildHomeResponse)res).member_list;
			List<PlayerData.GuildContributor> contributors = Singleton<UserStatus>.GetInstance().mGuildContributors;
			contributors.Clear();
			if (members != null)
			{
				List<SSvGuildMemberData> list = new List<SSvGuildMemberData>(members);
				// Sorts a copy by guild_point, highest first; List.Sort is not stable, so members
				// with equal points may come out in any order.
				list.Sort(delegate(SSvGuildMemberData a, SSvGuildMemberData b)
				{
					return b.guild_user_data.guild_point.CompareTo(a.guild_user_data.guild_point);
				});
				for (int i = 0; i < list.Count; i++)
				{
					PlayerData.GuildContributor contributor = new PlayerData.GuildContributor();
					contributor.mFriend = new PlayerData.Friend(list[i].prof_data);
					// Rank is the 1-based position after sorting.
					contributor.mNum = i + 1;
					contributors.Add(contributor);
				}
			}
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// ゲームを遊んでいる LINE の友だち.
	public void RequestLineFriendList(RequestCb cb)
	{
		SendHome(LineLineFriendListRequest.Create(), false, delegate(ServerWebResponse res)
		{
			SSvLineFriendData[] list = ((LineLineFriendListResponse)res).friend_list;
			List<PlayerData.LineFriend> friends = Singleton<UserStatus>.GetInstance().lineFriends;
			friends.Clear();
			if (list != null)
			{
				foreach (SSvLineFriendData data in list)
				{
					PlayerData.LineFriend friend = new PlayerData.LineFriend();
					friend.mid = data.mid;
					friend.name = data.name;
					// A friend without game data gets a null mFriend.
					friend.mFriend = data.friend_base != null ? new PlayerData.Friend(data.friend_base) : null;
					friends.Add(friend);
				}
			}
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// LINE 招待の報酬と招待数.
	public void RequestLineInvitationRewardList(System.Action<LineInvitationRewardListResponse> cb)
	{
		SendHome(LineInvitationRewardListRequest.Create(), false, delegate(ServerWebResponse res)
		{
			cb((LineInvitationRewardListResponse)res);
		}, null);
	}

	// LINE で招待したことをサーバに知らせる.
	public void LineInvite(string inviterId, string targetId, FailedResponse failedCb, System.Action<LineLineInviteResponse> cb, bool isShowError)
	{
		SendHome(LineLineInviteRequest.Create(inviterId, targetId), true, delegate(ServerWebResponse res)
		{
			cb((LineLineInviteResponse)res);
		}, null);
	}

	// チャットルームに LINE の友だちを加える.
	public void RequestLineAddMemberToChatRoom(RequestCb cb, long roomId, List<PlayerData.LineFriend> friends, bool isShowError)
	{
		SendHome(LineChatAddMemberRequest.Create(roomId, LineFriendUserIds(friends)), true, delegate(ServerWebResponse res)
		{
			if (cb != null)
			{
				cb();
			}
		}, null);
	}

	// チャットルームに加えたことを LINE で知らせる.
	public void RequestLineAddMemberToChatRoomMes(LineAddMemberToChatRoomMesCB cb, long roomId, List<PlayerData.LineFriend> friends, bool isShowError)
	{
		// The access token is read when the call is made and sent with the ids.
		string token = MonoSingleton<AppModuleScript>.GetInstance().getLineManager().GetAccessToken();
		SendHome(LineLineChatAddMemberMesRequest.Create(token, roomId, LineFriendUserIds(friends)), true, delegate(ServerWebResponse res)
		{
			cb((LineLineChatAddMemberMesResponse)res);
		}, null);
	}

	private int[] LineFriendUserIds(List<PlayerData.LineFriend> friends)
	{
		int[] ids = new int[friends.Count];
		for (int i = 0; i < friends.Count; i++)
		{
			// Reads mFriend.id, so every friend passed in must have game data.
			ids[i] = friends[i].mFriend.id;
		}
		return ids;
	}
}
