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
		return openContents.TryGetValue(_id, out open) && open;
	}

	// 種類が _from から _to の所持アイテム.
	public List<ItemData> CategorisedItemStock(ItemData.TYPE _from, ItemData.TYPE _to)
	{
		List<ItemData> list = new List<ItemData>();
		foreach (ItemData item in itemStock.Values)
		{
			if (_from <= item.type && item.type <= _to && 0 < item.num)
			{
				list.Add(item);
			}
		}
		return list;
	}

	public CardData.ActorParam GetEquipActorParam(int _idx)
	{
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
	// 所持カード (CardList.do)
	public SSvCardData[] cardList = null;
	// 入るダンジョン (QuestDungeonStdId.do)
	public Quest.Dungeon playerDungeon = null;
	// 戦闘のあとガチャへ (ガチャIDと武器ID)
	public bool mActionToGacha = false;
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

	// ギルドと LINE の友だち.
	public List<PlayerData.GuildContributor> mGuildContributors = new List<PlayerData.GuildContributor>();
	public List<PlayerData.LineFriend> lineFriends = new List<PlayerData.LineFriend>();
	// 表示中のチャットルーム
	public long mCurrCharRoom = 0;

	public PlayerData.LineFriend GetLineFriendDataByLineAccountId(string _mid)
	{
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
			if (tradeMenus[i].navi == (int)GameData.NAVI_CHARA_TYPE.GUILD_SHOP)
			{
				return i;
			}
		}
		return -1;
	}
	// 招待できるフレンドの数
	public static int maxRequestFriend = 3;
}
