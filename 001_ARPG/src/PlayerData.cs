/*
 * Plain data holders filled from server replies. Most are bags of fields. Basic turns the stored
 * clock offset into the current server time. State derives the current stamina from a stored
 * value, a timestamp and a heal interval. Friend formats the time since its last login with text
 * resources. The copy constructors of the popup types copy every field.
 */
using System;
using System.Collections.Generic;

// プレイヤーのデータ (サーバーの返答から作る).
public class PlayerData
{
	// 基本データ
	public class Basic
	{
		public int tutorialStep;
		// サーバー時刻と端末時刻の差(秒)
		public long serverTimeDiff;

		// 現在のサーバー時刻 (UnixTime秒)
		public long now()
		{
			// serverTimeDiff is server minus device seconds, so adding it to device UTC gives
			// server time; device 1000 with diff 30 gives 1030.
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + serverTimeDiff;
		}
	}

	// 使用中のキャラクター
	public class Actor
	{
		public string name = string.Empty;
		public int gender;
	}

	// ホームのお知らせ
	public class PubInfo
	{
		public string name;
		public GameData.BANNER_ACTION action;
		public string actionValue;
	}

	public class HomePub
	{
		public List<PubInfo> infoList = new List<PubInfo>();
		// アドオンストーンのCP価格
		public int addonStoneCp;
	}

	// ホーム呼び出し (参加募集)
	public class HomePopup
	{
		public enum ACT
		{
			NO,
			JOIN,
			TICKET,
		}

		public ACT action;
		public string actorName;
		public string questName;
		public long roomId;
		public int dungeonId;

		public HomePopup()
		{
		}

		public HomePopup(HomePopup _src)
		{
			action = _src.action;
			actorName = _src.actorName;
			questName = _src.questName;
			roomId = _src.roomId;
			dungeonId = _src.dungeonId;
		}
	}

	// グループチャットの新着
	public class ChatPopup
	{
		public long tid;
		public string msg;

		public ChatPopup()
		{
		}

		public ChatPopup(ChatPopup _src)
		{
			tid = _src.tid;
			msg = _src.msg;
		}
	}

	// LINE の URL スキームから来た呼び出し
	public class LinePopup
	{
		public string value;
		public string cId;
		public string serial;

		public LinePopup()
		{
		}

		public LinePopup(LinePopup _src)
		{
			value = _src.value;
			cId = _src.cId;
			serial = _src.serial;
		}
	}

	// 工房
	public class Factory
	{
		public int lv;
		public int createNum;
		public long createEndTime;
	}

	// ログインボーナス
	public class LoginBonusItem
	{
		public int stdId;
		public int num;
	}

	public class LoginBonus
	{
		public int month;
		public int loginNum;
		public string message;
		public List<LoginBonusItem> itemList = new List<LoginBonusItem>();
	}

	// 引き継ぎ情報
	public class TakeOverInfo
	{
		public string id;
		public long limitTime;
	}

	// プレイヤーの状態 (レベル・経験値・スタミナ・ブースト)
	public class State
	{
		public int level;
		public int exp;
		// 次のレベルに必要な経験値
		public int expMax;
		public int money;
		public int cp;
		// ブースト終了時刻 (UnixTime秒) とタイトル
		public long boostTime;
		public string boostTitle;
		// スタミナ: stpTime の時点で stpVal, stpHealSec 秒ごとに 1 回復, stpMax まで
		public int stpVal;
		public long stpTime;
		public int stpMax;
		public long stpHealSec;
		// サポートスロット数
		public int sslot;

		// 今のスタミナ
		public int stpNow
		{
			get
			{
				// Full stamina or no heal interval means no regeneration, which also avoids
				// dividing by zero.
				if (stpVal >= stpMax || stpHealSec <= 0)
				{
					return stpVal;
				}
				// Integer division counts only whole intervals. Example: stpVal 10, 250 s elapsed
				// and stpHealSec 60 give 10 + 4 = 14, capped at stpMax.
				long stp = stpVal + Utility.GetElapSec(stpTime) / stpHealSec;
				return (int)Math.Min(stp, stpMax);
			}
		}

		public float stpRate
		{
			// The ratio is clamped to 1, and stpMax 0 gives 0 instead of a division by zero.
			get { return stpMax > 0 ? Math.Min(1.0f, (float)stpNow / stpMax) : 0.0f; }
		}
	}

	// エリア
	public class Area
	{
		public string title;
		public string fileBg;
	}

	// 装備中のアクター (セットごとの戦力)
	public class ActorEquiped
	{
		public List<CardData.ActorParam> sheet = new List<CardData.ActorParam>();
		// 使用中のセットの番号と、セットごとのサポートカード
		public int now;
		/// <summary>
		/// supports[i] belongs to sheet[i], because RequestCardStock adds both in the same order.
		/// </summary>
		public List<SupportEquipSheet> supports = new List<SupportEquipSheet>();
	}

	// サポート装備セット (サポートカードUID、空きは0)
	public class SupportEquipSheet
	{
		public List<long> id = new List<long>();
	}

	// チャットルーム
	public class ChatRoom
	{
		public long mId;
	}

	// フレンド
	public class Friend
	{
		public int id;
		public string name;
		public int level;
		// 最終ログイン時刻 (UnixTime秒)
		public long loginTime;

		public Friend()
		{
		}

		public Friend(SSvFriendData _data)
		{
			id = _data.id;
			name = _data.name;
			level = _data.level;
			loginTime = _data.time;
		}

		// 最終ログインからの時間 ("[time]前" の書式はテキストリソースの _key)
		public string UserLoginStr(string _key)
		{
			// A negative elapsed time is clamped to 0.
			long sec = Math.Max(0, Utility.GetElapSec(loginTime));
			TextResourceManager text = Singleton<TextResourceManager>.GetInstance();
			string time;
			// Under an hour shows minutes, under a day hours, otherwise days, each rounded down.
			// Example: 7500 s gives TimeHour with [num] = 2, and anything under 60 s shows 0
			// minutes.
			if (sec < 3600)
			{
				time = text.GetTextOrg("TimeMinute").Replace("[num]", (sec / 60).ToString());
			}
			else if (sec < 86400)
			{
				time = text.GetTextOrg("TimeHour").Replace("[num]", (sec / 3600).ToString());
			}
			else
			{
				time = text.GetTextOrg("TimeDay").Replace("[num]", (sec / 86400).ToString());
			}
			// The unit text fills [time] in the caller's format string.
			return text.GetTextOrg(_key).Replace("[time]", time);
		}
	}

	// ギルドの貢献者 (フレンドと順位)
	public class GuildContributor
	{
		public Friend mFriend;
		/// <summary>
		/// RequestGuildHome sets this to 1 for the member with the most guild points.
		/// </summary>
		public int mNum;
	}

	// 自分との関係
	public enum FRIEND_STAT
	{
		NONE,
		NPC,
	}

	// ユーザーの詳細 (UserDetail.do)
	public class Detail
	{
		public int id;
		public string name;
		public int level;
		public string message;
		public long lastLoginTime;
		public string guildName;
		public FRIEND_STAT stat;
	}

	// ゲームを遊んでいる LINE の友だち (LineFriendList.do)
	public class LineFriend
	{
		public string mid;
		public string name;
		public Friend mFriend;
	}
}
