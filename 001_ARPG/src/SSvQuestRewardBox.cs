/*
 * Serializable record for one end-of-quest reward box: integer kind, box type, lock flag, special
 * icon and boost, a special title and a nested reward record that starts null.
 */
using UnityEngine;

/** 終了報酬情報 */
[System.Serializable]
public class SSvQuestRewardBox
{
	/** 報酬タイプ */
	public int kind = 0;
	/** 箱タイプ */
	public int tbox_type = 0;
	/** ロックフラグ */
	public int is_locked = 0;
	/** スペシャル報酬のアイコン */
	public int sp_icon = 0;
	/** スペシャル報酬のタイトル文言 */
	public string sp_title = null;
	/** アイテムブースト */
	public int item_boost = 0;
	/** 報酬情報 */
	public SSvRewardData reward_base = null;
	public SSvQuestRewardBox():base()
	{
		kind = 0;
		tbox_type = 0;
		is_locked = 0;
		sp_icon = 0;
		sp_title = null;
		item_boost = 0;
		reward_base = null;
	}
}
