/*
 * Holds the battle settings as static fields, so every scene in the process reads and writes the
 * same values until they are overwritten. These cover the matching type, input mode, meeting-room
 * scene name, matching connection, dungeon, user list and friends to invite.
 */
using System.Collections.Generic;

/// <summary>
/// 戦闘の設定（入る前にマップ・マッチングが決める）
/// </summary>
public class ActionSettings
{
	/// <summary>操作方法</summary>
	public enum Input
	{
		Swipe,
		VirtualKey,
		VirtualKeyManual,
	}

	/// <summary>戦闘結果</summary>
	public class Result
	{
		/// <summary>ミーティングルームに出す戦績</summary>
		public class PlayerInfo
		{
			public string user_id;
			public string name;
			public int attack;
			public int support;
			public int heal;
		}
	}

	public static Matching.ConnectType matchingType = Matching.ConnectType.SINGLE;
	public static Input InputMode = Input.VirtualKey;
	public static long ticketId;
	/// <summary>ミーティングルームのステージモデル（シーン名）</summary>
	public static string StageModel = "MeetingRoom";

	/// <summary>マッチング（ルームへの接続）</summary>
	public static Matching Matching;

	static Quest.Dungeon dungeon;
	static List<int> user_list;
	/// <summary>
	/// This is one list for the whole process and is handed out by reference. Any change made
	/// through getInviteDatas is therefore seen by every later caller.
	/// </summary>
	static List<PlayerData.Friend> invite_datas = new List<PlayerData.Friend>();

	public static void setDungeon(Quest.Dungeon d)
	{
		dungeon = d;
	}

	public static Quest.Dungeon getDungeon()
	{
		return dungeon;
	}

	public static void setUserList(List<int> list)
	{
		user_list = list;
	}

	public static List<int> getUserList()
	{
		return user_list;
	}

	/// <summary>招待するフレンド</summary>
	public static List<PlayerData.Friend> getInviteDatas()
	{
		return invite_datas;
	}

	/// <summary>ロード画面の背景（エリア画像名）</summary>
	public static string getAreaBG()
	{
		// D3 pads the area number to at least three digits, so areaId 7 gives map_area_007. With
		// no dungeon set, the name is built from 0.
		return string.Format("map_area_{0:D3}", dungeon != null ? dungeon.areaId : 0);
	}
}
