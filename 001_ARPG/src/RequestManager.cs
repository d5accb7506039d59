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

	private int m_requestCount = 0;			// 応答待ちのリクエスト数.
	private int m_orderRequestCount = 0;	// 応答待ちの命令(状態を変える)リクエスト数.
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
	private long m_chatPopupPreTime = 0;

	// 送って、応答が来たら成功ならonOk、失敗ならエラーウィンドウを出してresultCb(false).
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
				ServerWebResponse res = ServerWebAccessManager.Instance(type).GetResponseData();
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
			userStatus.playerBasic.serverTimeDiff = data.serverTime - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			SetFactory(data.factory_chemist);
			SetFactory(data.factory_magic);
		}, null);
	}

	private void SetFactory(SSvPlayerDataFactory data)
	{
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
			userStatus.tradeMenus.Clear();
			if (home.shop_menu != null)
			{
				foreach (SSvShopType shop in home.shop_menu)
				{
					GameData.TradeMenu menu = new GameData.TradeMenu();
					menu.type = shop.type;
					menu.eventId = shop.event_id;
					menu.name = shop.button;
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
		if (m_isHomePopupRequesting || Time.time < m_nextHomePopupTime)
		{
			return;
		}
		m_isHomePopupRequesting = true;
		SendHome(MatchingFindCurrentStatusRequest.Create(), false, delegate(ServerWebResponse res)
		{
			MatchingFindCurrentStatusResponse status = (MatchingFindCurrentStatusResponse)res;
			m_isHomePopupRequesting = false;
			m_nextHomePopupTime = Time.time + (status.reload_time > 0 ? status.reload_time : HOME_POPUP_SPAN);
			if (status.room_id != 0 && !string.IsNullOrEmpty(status.actor_name))
			{
				PlayerData.HomePopup popup = new PlayerData.HomePopup();
				popup.action = PlayerData.HomePopup.ACT.JOIN;
				popup.actorName = status.actor_name;
				popup.questName = status.quest_name;
				popup.roomId = status.room_id;
				Singleton<UserStatus>.GetInstance().playerHomePopup = popup;
			}
		}, delegate(bool success)
		{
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
		SendHome(ChatPopupRequest.Create(m_chatPopupPreTime), false, delegate(ServerWebResponse res)
		{
			ChatPopupResponse chat = (ChatPopupResponse)res;
			m_isChatPopupRequesting = false;
			m_nextChatPopupTime = Time.time + (chat.reloadTime > 0 ? chat.reloadTime : CHAT_POPUP_SPAN);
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
			for (int i = 0; i < ids.Length && i < words.Count; i++)
			{
				words[i].title = titles[i];
				words[i].msg = msgs[i];
				words[i].toggle = toggles[i];
			}
		}, cb);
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
			us.cardStock = new List<CardData>();
			if (deck.card != null)
			{
				foreach (SSvCardData data in deck.card)
				{
					us.cardStock.Add(new CardData(data));
				}
			}
			us.actorEquiped = new PlayerData.ActorEquiped();
			us.equipCardIds.Clear();
			us.supportEquipCardIds.Clear();
			us.allCardIdsButCurrentSet.Clear();
			us.equipedCards.Clear();
			if (deck.equiped == null || deck.equiped.Length == 0)
			{
				return;
			}
			SSvEquipData equip = deck.equiped[0];
			for (int i = 0; i < equip.sheet.Length; i++)
			{
				SSvEquipSetSheet data = equip.sheet[i];
				PlayerData.EquipSheet sheet = new PlayerData.EquipSheet();
				sheet.sid = data.sid;
				PlayerData.SupportEquipSheet support = new PlayerData.SupportEquipSheet();
				if (data.eq != null)
				{
					sheet.id.AddRange(data.eq);
				}
				if (data.supports != null)
				{
					support.id.AddRange(data.supports);
				}
				us.actorEquiped.sheet.Add(sheet);
				us.actorEquiped.supports.Add(support);
				if (data.sid == equip.now)
				{
					us.actorEquiped.now = i;
					us.equipCardIds.AddRange(sheet.id);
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
					us.allCardIdsButCurrentSet.AddRange(sheet.id);
				}
			}
			foreach (CardData card in us.cardStock)
			{
				if (us.equipCardIds.Contains(card.id))
				{
					us.equipedCards.Add(card);
				}
			}
		}, null);
	}

	// サポートデッキの保存 (SupportDeckEdit.do). 成功したら使用中のサポートセットを入れ替える.
	public void RequestOrderSupportDeck(int _setId, PlayerData.SupportEquipSheet _sheet, bool _isOrder, voidBoolDlg _cb)
	{
		SendHome(SupportDeckEditRequest.Create(_setId, _sheet.id.ToArray()), _isOrder, delegate(ServerWebResponse res)
		{
			UserStatus us = Singleton<UserStatus>.GetInstance();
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
			us.playerState.money -= evo.money;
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
}
