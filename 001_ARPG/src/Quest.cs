// クエスト (ダンジョンと参加募集).
public class Quest
{
	// ダンジョン (QuestDungeon の応答から作る)
	public class Dungeon
	{
		public int stdId;
		public int worldId;
		public int areaId;
		public string title;
		public CardData.ATTRIBUTE attr;
		public int enemyLv;
		// 推奨戦力 (有利属性の武器のとき)
		public int recommendedAScore;
		// 推奨戦力 (属性を問わないとき)
		public int nonmachingRecommendedAScore;
		// 消費スタミナ
		public int stp;
		// クリア後のガチャと武器、クエスト後のストーリーがあるか
		public int gacha_id;
		public int weapon_id;
		public bool enableAfterAdv;

		public Dungeon(SSvQuestDungeon _data)
		{
			stdId = _data.dungeon_id;
			worldId = _data.world_id;
			areaId = _data.area_id;
			title = _data.title;
			// The server's attribute number is cast straight to the enum.
			attr = (CardData.ATTRIBUTE)_data.attr;
			enemyLv = _data.enemy_level;
			recommendedAScore = _data.enemy_level;
			nonmachingRecommendedAScore = _data.unmached_recommended_tp;
			stp = _data.stp;
			gacha_id = _data.gacha_id;
			weapon_id = _data.weapon_id;
			// Only the presence of a message id matters: any non-empty id enables the story after
			// the quest.
			enableAfterAdv = !string.IsNullOrEmpty(_data.message_id);
		}
	}

	// 参加募集中のダンジョン (QuestDungeonJoin の応答から作る)
	public class DungeonJoin
	{
		public long ticketId;
		public string actorName;
		public Dungeon dungeon;

		public DungeonJoin(SSvQuestDungeonJoin _data)
		{
			ticketId = _data.ticket_id;
			actorName = _data.actor_name;
			// The nested dungeon goes through the same conversion as the entries of a dungeon
			// list.
			dungeon = new Dungeon(_data.dungeon);
		}
	}

	// ダンジョンIDのワールドID (ダンジョンIDはワールドID×100+番号).
	public static int Did2Wid(int _did)
	{
		// Integer division drops the per-world number, so dungeon 305 belongs to world 3.
		return _did / 100;
	}

	// ワールドの種類.
	public static GameData.WORLD_ID TellDungeonType(int _wid)
	{
		// A direct cast, so world ids must match the GameData.WORLD_ID values.
		return (GameData.WORLD_ID)_wid;
	}
}
