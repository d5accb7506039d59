/*
 * Groups game-wide enums, small data classes and static master data that other code fills and
 * reads. The static lists start empty and the values start at zero, so before loading,
 * GetLineMessageLine returns null and stpRecoverCp is 0.
 */
using System.Collections.Generic;

/// <summary>
/// ゲーム全体の定義とデータ.
/// </summary>
public class GameData
{
	/// <summary>
	/// ゲーム情報.
	/// </summary>
	public class Info
	{
		public string assetbundleServer = string.Empty;	// アセットバンドルのサーバ(host:port)
		public int assetbundleVersion = 0;				// アセットバンドルの版数
	}

	// ナビキャラの種類 (NaviCharaDef と同じ ID)
	public enum NAVI_CHARA_TYPE
	{
		PHARMACY = 1,
		MATERIAL = 2,
		MAGIC = 3,
		TRAIN = 4,
		EVO = 5,
		ADDON = 6,
		MISSION_LIST = 7,
		MISSION_CLEAR = 8,
		SHOP = 9,
		RARE_STONE = 10,
		EVENT1 = 11,
		EVENT2 = 12,
		CP_PURCHASE = 13,
		ARTIFACT = 14,
		GRAND_BATTLE = 15,
		/// <summary>
		/// GUILD_SHOP skips 16, so code must not assume the values are contiguous.
		/// </summary>
		GUILD_SHOP = 17,
	}

	// お知らせ・バナーを押したときの動作
	public enum BANNER_ACTION
	{
		NONE = 0,
		/// <summary>
		/// Later members count up from NONE = 0, so WEB is 1 and PICKUP_USER is 24. Inserting a
		/// member shifts every later value.
		/// </summary>
		WEB,
		WEB_VIEW,
		GACHA,
		SP_DUNGEON,
		MULTI_DUNGEON,
		FRIEND_DUNGEON,
		DUNGEON_INFO,
		GROUP_CHAT,
		LINE_INVITE,
		LINE_WEB,
		CP_PURCHASE,
		SHOP,
		TRADE_SPIRIT,
		TRADE_CHANGE,
		TRADE_ACCEPT,
		GUILD_SHOP,
		MISSION,
		TRAIN,
		EVO,
		ADDON,
		PHARMACY,
		MAGIC,
		FRIEND,
		PICKUP_USER,
	}

	// ホームの交換メニュー
	public class TradeMenu
	{
		public int type;
		public int eventId;
		public string name;
		// ナビキャラ (NAVI_CHARA_TYPE)
		public int navi;
	}

	// ナビキャラ
	public class NaviChara
	{
		public class Message
		{
			public int eventId;
			public string message;
			public string fileVoice;
		}

		public string fileChara;
		// セリフの切り替え時間(秒)
		public float voiceTime;
		public List<Message> messageList = new List<Message>();

		// event_id のセリフ
		public List<Message> messages(int _eventId)
		{
			// Returns a new list of the matching messages in stored order, or an empty list when
			// none match.
			List<Message> list = new List<Message>();
			foreach (Message mes in messageList)
			{
				if (mes.eventId == _eventId)
				{
					list.Add(mes);
				}
			}
			return list;
		}
	}

	// シークエンスチュートリアルを見た・遊んだ印
	public enum SEQ_TUTORIAL_FLAG
	{
		SHOW_BOOST,
		PLAY_BOOST,
		SHOW_DUN_SINGLE,
		SHOW_DUN_MULTI,
		SHOW_DUN_SPECIAL,
		PLAY_DUN_MULTI,
		PLAY_DUN_SPECIAL,
		SHOW_EVO,
	}

	// プレイヤーランク (レベルごとの経験値・スタミナ上限) とスタミナの回復秒 (マスターデータ)
	public static List<SSvPlayerRank> playerRank = new List<SSvPlayerRank>();
	public static int stpHealSec = 0;
	// スタミナ全回復に使うCP (マスターデータ)
	public static int stpRecoverCp = 0;
	// アドオン (マスターデータ)
	public static SSvAddon[] addonList = new SSvAddon[0];

	// ワールドID (50以下は通常ワールド)
	public enum WORLD_ID
	{
		NO = 0,
		NORMAL_MAX = 50,
		/// <summary>
		/// Members after NORMAL_MAX continue from it, so SPECIAL is 51 and GUILD_BOSS is 56.
		/// </summary>
		SPECIAL,
		SP_SINGLE,
		MULTI,
		FRIEND,
		LAST_BOSS,
		GUILD_BOSS,
	}

	// プレイヤーの通常攻撃コンボ (SSvPlayerCombo から作る). [i] は共通アニメーション名
	public class PlayerAttack
	{
		public int type;
		public List<SSvPlayerAttack> combo = new List<SSvPlayerAttack>();
		public string[] common;

		public PlayerAttack(SSvPlayerCombo _data)
		{
			type = _data.type;
			if (_data.combo != null)
			{
				// A null combo array leaves the list empty. common is kept as given and may be
				// null.
				combo.AddRange(_data.combo);
			}
			common = _data.common;
		}

		public string this[int i]
		{
			// An index past the end, or a null array, gives an empty string; with two names, [2]
			// is empty.
			get { return (common != null && i < common.Length) ? common[i] : string.Empty; }
		}
	}

	// カードを同時に選べる最大数
	public const int SEL_CARD_MAX = 10;

	// 画面ごとのチュートリアル
	public enum SEQ_TUTORIAL_TYPE
	{
		EVO_MAIN,
		EVO_COMP,
	}

	// LINE で送るメッセージ (マスターデータ)
	public static SSvLineMessage[] lineMessages = new SSvLineMessage[0];

	public static SSvLineMessage GetLineMessageLine(int _id)
	{
		// Linear search where the first message with the id wins, giving null if none match.
		foreach (SSvLineMessage mes in lineMessages)
		{
			if (mes.id == _id)
			{
				return mes;
			}
		}
		return null;
	}
}
