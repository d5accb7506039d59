/*
 * Serializable record of a dungeon entry: state, actor name and id, ticket id and long time
 * values, friend state, consumed stamina, and nested dungeon and bonus records.
 */
using UnityEngine;

/** クエスト：ダンジョン進入情報 */
[System.Serializable]
public class SSvQuestDungeonJoin
{
	/** 状態 */
	public int state = 0;
	/** アクター名 */
	public string actor_name = null;
	/** アクター標準ID */
	public int actor_stdid = 0;
	/** 挑戦券ID */
	public long ticket_id = 0;
	/** 挑戦券作成時間 */
	public long create_time = 0;
	/** 挑戦クエスト情報 */
	public SSvQuestDungeon dungeon = null;
	/** 攻略報酬情報 */
	public SSvQuestBonus bonus = null;
	/** 友達状態 */
	public int friend_state = 0;
	/** 挑戦券消滅タイム(この時間を越えると挑戦券は消滅する) */
	public long collect_limit = 0;
	/** 消費St */
	public int stp = 0;
	public SSvQuestDungeonJoin():base()
	{
		state = 0;
		actor_name = null;
		actor_stdid = 0;
		ticket_id = 0;
		create_time = 0;
		// The nested dungeon and bonus records start null, not as empty objects, so reading their
		// fields needs a null check first.
		dungeon = null;
		bonus = null;
		friend_state = 0;
		collect_limit = 0;
		stp = 0;
	}
}
