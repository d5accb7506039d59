/*
 * A single shared store of player and game state, filled by scenes and read across them through
 * Singleton<UserStatus>. Fields are grouped by the scene that loads them, several stay null until
 * loaded, and the helpers scan lists linearly. The card helpers match equipCardIds against
 * cardStock to find the active equipment set. SortType keeps one sort choice per screen in
 * PlayerPrefs, and SetSortCategory selects which screen.
 */
using System.Collections.Generic;

/// <summary>
/// プレイヤーとゲームの状態.
/// </summary>
public class UserStatus : Singleton<UserStatus>
{
	// メンテナンス中か(サーバからメンテナンスと返ったとき立つ).
	public bool isMaintenance = false;

	// ゲーム情報(アセットバンドルのサーバと版数).
	public GameData.Info gameInfo = null;

	//------------------------------------------------------------
	// ホーム(Menuシーン)で読むもの.
	//------------------------------------------------------------
	public PlayerData.Basic playerBasic = new PlayerData.Basic();
	public PlayerData.Actor playerActor = new PlayerData.Actor();
	public PlayerData.HomePub playerHomePub = new PlayerData.HomePub();
	public PlayerData.HomePopup playerHomePopup = null;
	public PlayerData.ChatPopup chatPopup = null;
	public PlayerData.LinePopup linePopup = null;
	public PlayerData.HomePopup lineHomePopup = null;
	// 工房(種別 → データ)
	public Dictionary<int, PlayerData.Factory> playerFactories = new Dictionary<int, PlayerData.Factory>();
	public Dictionary<GameData.NAVI_CHARA_TYPE, GameData.NaviChara> gameNaviCharas = new Dictionary<GameData.NAVI_CHARA_TYPE, GameData.NaviChara>();
	// 交換メニュー
	public List<GameData.TradeMenu> tradeMenus = new List<GameData.TradeMenu>();
	public PlayerData.LoginBonus playerLoginBonus = null;
	public PlayerData.TakeOverInfo takeOverInfo = null;
	// チャットの定型文(2つ)と自動発言
	public string[] mPresetMsgs = new string[] { string.Empty, string.Empty };
	public List<SSvAutoWord> mAutoWords = new List<SSvAutoWord>();
	// 装備中のカード
	public List<CardData> equipedCards = new List<CardData>();

	public CardData GetMainEquipedCard(CardData.TYPE _type)
	{
		// Returns the first equipped card of the type, in list order, or null if none.
		foreach (CardData card in equipedCards)
		{
			if (card.type == _type)
			{
				return card;
			}
		}
		return null;
	}

	//------------------------------------------------------------
	// マップ(Mapシーン)で読むもの.
	//------------------------------------------------------------
	public PlayerData.State playerState = null;
	// 所持アイテム (stdId → アイテム)
	public Dictionary<int, ItemData> itemStock = null;
	// エリア (ワールドID → エリアID → エリア)
	public Dictionary<int, Dictionary<int, PlayerData.Area>> playerAreas = new Dictionary<int, Dictionary<int, PlayerData.Area>>();
	// 表示中エリアのダンジョン
	public List<Quest.Dungeon> mapDungeons = new List<Quest.Dungeon>();
	// 参加募集中のダンジョン
	public List<Quest.DungeonJoin> joinDungeons = new List<Quest.DungeonJoin>();
	public PlayerData.ActorEquiped actorEquiped = new PlayerData.ActorEquiped();
	// 開放中のコンテンツ (メニューID → 開放)
	public Dictionary<int, bool> openContents = new Dictionary<int, bool>();

	public bool GetIsOpenContent(int _id)
	{
		bool open;
		// An absent id counts as closed, the same as an explicit false.
		return openContents.TryGetValue(_id, out open) && open;
	}

	// 種類が _from から _to の所持アイテム.
	public List<ItemData> CategorisedItemStock(ItemData.TYPE _from, ItemData.TYPE _to)
	{
		List<ItemData> list = new List<ItemData>();
		// itemStock must be loaded before calling, because it starts null.
		foreach (ItemData item in itemStock.Values)
		{
			// The range is inclusive at both ends by enum order, and items with a count of zero
			// are left out; _from equal to _to selects a single type.
			if (_from <= item.type && item.type <= _to && 0 < item.num)
			{
				list.Add(item);
			}
		}
		return list;
	}

	public CardData.ActorParam GetEquipActorParam(int _idx)
	{
		// _idx must be a valid index into sheet.
		return actorEquiped.sheet[_idx];
	}

	//------------------------------------------------------------
	// ストーリー(Adventureシーン)、マッチング、ミーティングルームで読むもの.
	//------------------------------------------------------------
	// ストーリーのコマンド列 (AdvData.do)
	public List<AdvData.Data> advData = null;
	// キャラクタ作成で先読みする装備画像名
	public List<string> charaCreateData = null;
	// ストーリー一覧 (読み直させるときnull)
	public SSvStoryTopNode[] playerStoryViews = null;
	// 所持キャラクタ (ActorList.do)
	public SSvActorDetail[] playerActors = null;
	// 入るダンジョン (QuestDungeonStdId.do)
	public Quest.Dungeon playerDungeon = null;
	// 戦闘のあとガチャへ (ガチャIDと武器ID)
	public bool mActionToGacha = false;
	/// <summary>
	/// Read together with mActionToGacha, which marks whether they apply.
	/// </summary>
	public int mGachaStartId = 0;
	public int mGachaStartWeaponId = 0;
	// マッチングで入ったチャットルーム
	public PlayerData.ChatRoom mMatchingChatRoom = null;
	// Friendシーンで開くチャットルーム
	public long directStartingRoomId = 0;
	public bool m_isMoveChat = false;
	// 戦闘に入ったシーン (戻り先)
	public bool mFromGuildSceneForMeetingRoom = false;
	public bool mDungeonStartsFromMenuScene = false;
	public bool mFromWithFriend = false;
	// Mapシーンを開くワールドと、フォーカスするダンジョン
	public GameData.WORLD_ID mMapStartWorldId = GameData.WORLD_ID.NO;
	public int mLastDungeonStdIdToFocus = 0;

	// 戦闘で読むもの.
	public int userId;
	public bool AutoPlay;
	public List<PlayerData.Friend> playerFriends = new List<PlayerData.Friend>();

	// 直前のクエストの結果 (サブクエストの達成など).
	public DungeonData.Result dungeonResult = new DungeonData.Result();

	// ギルドと LINE の友だち.
	public List<PlayerData.GuildContributor> mGuildContributors = new List<PlayerData.GuildContributor>();
	public List<PlayerData.LineFriend> lineFriends = new List<PlayerData.LineFriend>();
	// 表示中のチャットルーム
	public long mCurrCharRoom = 0;

	public PlayerData.LineFriend GetLineFriendDataByLineAccountId(string _mid)
	{
		// Linear search by LINE account id; returns null when not found.
		foreach (PlayerData.LineFriend friend in lineFriends)
		{
			if (friend.mid == _mid)
			{
				return friend;
			}
		}
		return null;
	}

	// ギルドの画面から行き先へ渡すもの.
	public bool m_isBackGuild = false;
	public string totalInfoUrl = string.Empty;
	public long totalInfoDate = 0;
	public int mMapStartDungeonId = 0;
	public int mMapStartFromRankingAreaId = 0;

	// 交換メニューのうちイベント _tradeId のものの番号 (無ければ -1).
	public int getShopIndex(int _tradeId)
	{
		for (int i = 0; i < tradeMenus.Count; i++)
		{
			// The first match wins; -1 means no menu has this event id.
			if (tradeMenus[i].eventId == _tradeId)
			{
				return i;
			}
		}
		return -1;
	}

	// 交換メニューのうちギルドショップの番号 (無ければ -1).
	public int getGuildShopIndex()
	{
		for (int i = 0; i < tradeMenus.Count; i++)
		{
			// The guild shop is found by its navi character type, not by event id.
			if (tradeMenus[i].navi == (int)GameData.NAVI_CHARA_TYPE.GUILD_SHOP)
			{
				return i;
			}
		}
		return -1;
	}
	// 招待できるフレンドの数
	public static int maxRequestFriend = 3;

	//------------------------------------------------------------
	// 装備・カード.
	//------------------------------------------------------------
	// 育成強化仕様 (マスターデータ)
	public SSvTrainGrowFunc[] gameTrain = null;
	// 所持カード
	public List<CardData> cardStock = null;
	// 使用中の装備セットのカードUID
	public List<long> equipCardIds = new List<long>();
	// 使用中のサポートセットのカードUID
	public List<long> supportEquipCardIds = new List<long>();
	// 使用中以外の装備セットのカードUID
	public List<long> allCardIdsButCurrentSet = new List<long>();

	// 並び替えの設定を覚える画面
	public enum SortCategory
	{
		Equip,
		Support,
	}

	/// <summary>
	/// Selects the PlayerPrefs key SortType uses; defaults to Equip.
	/// </summary>
	SortCategory mSortCategory = SortCategory.Equip;

	/// <summary>
	/// Write-only: set it before reading or writing SortType for a screen.
	/// </summary>
	public SortCategory SetSortCategory
	{
		set { mSortCategory = value; }
	}

	// 画面ごとの並び替えの設定 (端末に保存)
	public int SortType
	{
		// The key is "SortType" followed by the category number, so Support uses SortType1. A
		// value never saved reads as 0.
		get { return UnityEngine.PlayerPrefs.GetInt("SortType" + (int)mSortCategory, 0); }
		set
		{
			UnityEngine.PlayerPrefs.SetInt("SortType" + (int)mSortCategory, value);
			// Written to disk at once, so the choice survives the app closing.
			UnityEngine.PlayerPrefs.Save();
		}
	}

	// 使用中の装備セットのカード
	List<CardData> GetEquipedCards()
	{
		List<CardData> cards = new List<CardData>();
		if (cardStock == null)
		{
			return cards;
		}
		// Ordered by equipCardIds, not by stock. Ids missing from the stock are skipped, and a
		// null stock gives an empty list.
		foreach (long id in equipCardIds)
		{
			foreach (CardData card in cardStock)
			{
				if (card.id == id)
				{
					cards.Add(card);
				}
			}
		}
		return cards;
	}

	// 装備中の武器の区分と、装備中のカード(先頭3枚)の属性
	public void GetEquipedInfo(out StdId.StdIdTypeDef _category, out CardData.ATTRIBUTE _attr, out CardData.ATTRIBUTE _attr1, out CardData.ATTRIBUTE _attr2)
	{
		_category = StdId.StdIdTypeDef.Unset;
		// Slots with no card stay NO; for example, two equipped cards leave the third attribute
		// NO.
		CardData.ATTRIBUTE[] attrs = { CardData.ATTRIBUTE.NO, CardData.ATTRIBUTE.NO, CardData.ATTRIBUTE.NO };
		List<CardData> cards = GetEquipedCards();
		// Only the first three cards supply attributes, but every card is checked in the weapon
		// search.
		for (int i = 0; i < cards.Count && i < attrs.Length; i++)
		{
			attrs[i] = cards[i].attr;
		}
		foreach (CardData card in cards)
		{
			// The first weapon decides the category. Its subType is cast straight to StdIdTypeDef,
			// which uses the same numbers.
			if (card.type == CardData.TYPE.WEAPON)
			{
				_category = (StdId.StdIdTypeDef)card.subType;
				break;
			}
		}
		_attr = attrs[0];
		_attr1 = attrs[1];
		_attr2 = attrs[2];
	}

	// アドオン1つの効果を能力値に足す (能力上昇以外のアドオンは数だけ数える)
	public void CalcCardBuff(int _type, int _power, ref float _addOn, ref float _atk, ref float _def, ref float _matk, ref float _mdef,
		StdId.StdIdTypeDef _category, CardData.ATTRIBUTE _attr, CardData.ATTRIBUTE _attr1, CardData.ATTRIBUTE _attr2)
	{
		// Only the four buff types add _power; for example, BUFF_ATTACK with power 20 raises _atk
		// by 20. Any other type adds one to _addOn, whatever _power is.
		switch (_type)
		{
		case EquipAddonTypeDef.BUFF_ATTACK:
			_atk += _power;
			break;
		case EquipAddonTypeDef.BUFF_DEFENCE:
			_def += _power;
			break;
		case EquipAddonTypeDef.BUFF_SPECIAL_ATTACK:
			_matk += _power;
			break;
		case EquipAddonTypeDef.BUFF_SPECIAL_DEFENCE:
			_mdef += _power;
			break;
		default:
			_addOn += 1;
			break;
		}
	}
}
