/*
 * Serializable records for a finished quest. SSvOrbLvup gives one orb card's level before and
 * after. SSvQuestEnd carries experience and money before and after, reward boxes, hunt points,
 * linked spirits, the bonus and the resulting player state. It also holds consumed items, orb
 * level-ups with deleted orb card ids, and chat details. Each constructor restates its
 * initializers, so every array and nested record starts null.
 */
using UnityEngine;

/** オーブレベルアップ結果 */
[System.Serializable]
public class SSvOrbLvup
{
	/** オーブカードID */
	public long card_id = 0;
	/** 養成前レベル */
	public int pre_lv = 0;
	/** 養成後レベル */
	public int post_lv = 0;
	public SSvOrbLvup():base()
	{
		// card_id is long, the same type as the entries of SSvQuestEnd.orb_del, so the two can be
		// compared without conversion.
		card_id = 0;
		pre_lv = 0;
		post_lv = 0;
	}
}

/** 終了情報 */
[System.Serializable]
public class SSvQuestEnd
{
	/** プレイヤーEXP前％ */
	public int player_before_exp_per = 0;
	/** プレイヤーEXP後％ */
	public int player_after_exp_per = 0;
	/** プレイヤー獲得EXP */
	public int add_player_exp = 0;
	/** プレイヤー残りEXP */
	public int rest_player_exp = 0;
	/** 所持金後 */
	public int after_money = 0;
	/** 所持金前 */
	public int before_money = 0;
	/** クリアボーナス */
	public int clear_bonus = 0;
	/** 宝箱リスト */
	public SSvQuestRewardBox[] reward_box_list = null;
	/** 早回しフラグ 0:早回しなし 1:早回しあり */
	public int is_high_speed = 0;
	/** ハントポイント現在値 */
	public int hunt_point = 0;
	/** ハントポイント前値 */
	public int before_hunt = 0;
	/** ハントポイント後値 */
	public int after_hunt = 0;
	/** 消費アルティメットエリクサーの本数 */
	public int use_elixir = 0;
	/** エクストリンク獲得数 */
	public SSvQuestXlink[] xlink = null;
	/** クエストボーナス */
	public SSvQuestBonus bonus = null;
	/** ゲーム内通貨 */
	public int state_money = 0;
	/** ガチャポイント */
	public int state_gacha_point = 0;
	/** スタミナ回復方法 */
	public int state_stp_type = 0;
	/** スタミナ現在値 */
	public int state_stp_val = 0;
	/** スタミナ回復完了時間 */
	public long state_stp_time = 0;
	/** レベル */
	public int state_lv = 0;
	/** 経験値 */
	public int state_exp = 0;
	/** 周回中のワールドID */
	public int state_current_wid = 0;
	/** 消費アイテムID */
	public int consume_item = 0;
	/** 消費アイテム数 */
	public int consume_num = 0;
	/** オーブLvUP結果配列 */
	public SSvOrbLvup[] orb_lv = null;
	/** 養成時に削除したオーブのcard_id */
	public long[] orb_del = null;
	/** チャットを取得するキー */
	public long chat_id = 0;
	/** チャット表示名 */
	public string chat_name = null;
	public SSvQuestEnd():base()
	{
		player_before_exp_per = 0;
		player_after_exp_per = 0;
		add_player_exp = 0;
		rest_player_exp = 0;
		after_money = 0;
		before_money = 0;
		clear_bonus = 0;
		// reward_box_list, xlink, bonus, orb_lv and orb_del all stay null when unset, so any loop
		// over them needs a null check first.
		reward_box_list = null;
		is_high_speed = 0;
		hunt_point = 0;
		before_hunt = 0;
		after_hunt = 0;
		use_elixir = 0;
		xlink = null;
		bonus = null;
		state_money = 0;
		state_gacha_point = 0;
		state_stp_type = 0;
		state_stp_val = 0;
		state_stp_time = 0;
		state_lv = 0;
		state_exp = 0;
		state_current_wid = 0;
		consume_item = 0;
		consume_num = 0;
		orb_lv = null;
		orb_del = null;
		chat_id = 0;
		chat_name = null;
	}
}
