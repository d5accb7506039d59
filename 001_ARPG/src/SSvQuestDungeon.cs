/*
 * Serializable record for one quest dungeon: identity and placement ids, display texts and asset
 * names, and display window bounds as long values. It also holds unlock conditions, per-wave
 * rewards, tower targets, play counters, key and consumable requirements, and boss hit points.
 * Strings and arrays start null and numbers start at zero, so an unset array reads as null rather
 * than empty.
 */
using UnityEngine;

/** クエスト：ダンジョン */
[System.Serializable]
public class SSvQuestDungeon
{
	/** ダンジョンID */
	public int dungeon_id = 0;
	/** ワールド ID */
	public int world_id = 0;
	/** エリア ID */
	public int area_id = 0;
	/** 優先度 */
	public int priority = 0;
	/** 属性 */
	public int attr = 0;
	/** タイトル */
	public string title = null;
	/** 敵レベル */
	public int enemy_level = 0;
	/** 推奨戦力 */
	public int unmached_recommended_tp = 0;
	/** 短期決戦 */
	public int forced_march = 0;
	/** スタミナ消費値 */
	public int stp = 0;
	/** 掲載フラグ */
	public int config = 0;
	/** マルチプレイかどうか */
	public int is_multi = 0;
	/** ダンジョンタイプ */
	public int dungeon_type = 0;
	/** アイコンファイル */
	public string file_icon = null;
	/** エリア背景ファイル */
	public string file_area_bg = null;
	/** 掲載ステージ情報 */
	public string view_stage = null;
	/** メッセージ */
	public string message = null;
	/** 注意書きテキスト */
	public string info = null;
	/** 掲載開始時間 */
	public long effective_from = 0;
	/** 掲載終了時間 */
	public long effective_to = 0;
	/** スタートタイプ */
	public int start_type = 0;
	/** 開放レベル値 */
	public int limit_level = 0;
	/** 開放レベルテキスト */
	public string limit_level_txt = null;
	/** 開放属性値 */
	public int limit_attr = 0;
	/** 開放属性テキスト */
	public string limit_attr_txt = null;
	/** 開放武器タイプ値 */
	public int limit_weapon = 0;
	/** 開放武器タイプテキスト */
	public string limit_weapon_txt = null;
	/** WAVE1以上でクリアと出すかどうか */
	public int comp_open1 = 0;
	/** WAVE最大数 */
	public int comp_max = 0;
	/** WAVE1クリア報酬ID */
	public int comp1_prize_id = 0;
	/** WAVE1クリア報酬数 */
	public int comp1_prize_num = 0;
	/** WAVE1アイテムタイプ */
	public int comp1_box_type = 0;
	/** WAVE2クリア報酬ID */
	public int comp2_prize_id = 0;
	/** WAVE2クリア報酬数 */
	public int comp2_prize_num = 0;
	/** WAVE2アイテムタイプ */
	public int comp2_box_type = 0;
	/** 踏破指定Lv(タワー用) */
	public int tower_lv = 0;
	/** 踏破指定階数(タワー用) */
	public int tower_max = 0;
	/** 挑戦時間制限 */
	public long time_limit = 0;
	/** 拡張情報リスト */
	public SSvQuestExtInfo[] ext = null;
	/** アイテムファイル */
	public string[] file_items = null;
	/** クエスト数 */
	public int comp_num = 0;
	/** 挑戦回数 */
	public int nb_try = 0;
	/** クリア回数 */
	public int nb_clear = 0;
	/** 閲覧数 */
	public int nb_view = 0;
	/** 本日の可否フラグ */
	public int is_close = 0;
	/** 友達名 */
	public string friend_name = null;
	/** 友達数 */
	public int friend_num = 0;
	/** 友達時間 */
	public int friend_time = 0;
	/** アセットバンドル */
	public string[] asset_bundle = null;
	/** 至急フラグ */
	public int urgent = 0;
	/** 鍵アイテムID */
	public int key_item_id = 0;
	/** 鍵なしメッセージ */
	public string no_key_mes = null;
	/** 本日の挑戦上限回数 */
	public int today_limit = 0;
	/** 挑戦回数消費カウント */
	public int today_count = 0;
	/** 挑戦回数消費アイテムID */
	public int consume_item = 0;
	/** 挑戦回数消費アイテム数 */
	public int consume_num = 0;
	/** 挑戦回数消費アイテム名 */
	public string consume_name = null;
	/** 限定ガチャID */
	public int gacha_id = 0;
	/** 鍵不足文言ID */
	public string message_id = null;
	/** 踏破報酬武器ID */
	public int weapon_id = 0;
	/** 連続挑戦可能回数 */
	public int continue_num = 0;
	/** アルティメットボスの残りHP */
	public int boss_hp = 0;
	/** アルティメットボスのHP最大値 */
	public int boss_max_hp = 0;
	/// <summary>
	/// Field initializers run before this body, so these assignments write the same values a second
	/// time. A default changed only in an initializer is overwritten here, so a change must be made
	/// in both places.
	/// </summary>
	public SSvQuestDungeon():base()
	{
		dungeon_id = 0;
		world_id = 0;
		area_id = 0;
		priority = 0;
		attr = 0;
		title = null;
		enemy_level = 0;
		unmached_recommended_tp = 0;
		forced_march = 0;
		stp = 0;
		config = 0;
		is_multi = 0;
		dungeon_type = 0;
		file_icon = null;
		file_area_bg = null;
		view_stage = null;
		message = null;
		info = null;
		// The display window bounds and time_limit are long while most other numbers are int.
		// Copying one into an int truncates any value above 2,147,483,647.
		effective_from = 0;
		effective_to = 0;
		start_type = 0;
		limit_level = 0;
		limit_level_txt = null;
		limit_attr = 0;
		limit_attr_txt = null;
		limit_weapon = 0;
		limit_weapon_txt = null;
		// The wave rewards come as parallel triples, comp1_* and comp2_*, each holding a prize id,
		// a count and a box type.
		comp_open1 = 0;
		comp_max = 0;
		comp1_prize_id = 0;
		comp1_prize_num = 0;
		comp1_box_type = 0;
		comp2_prize_id = 0;
		comp2_prize_num = 0;
		comp2_box_type = 0;
		tower_lv = 0;
		tower_max = 0;
		time_limit = 0;
		// ext, file_items and asset_bundle start null rather than empty, so check them for null
		// before reading Length.
		ext = null;
		file_items = null;
		comp_num = 0;
		nb_try = 0;
		nb_clear = 0;
		nb_view = 0;
		is_close = 0;
		friend_name = null;
		friend_num = 0;
		friend_time = 0;
		asset_bundle = null;
		urgent = 0;
		key_item_id = 0;
		no_key_mes = null;
		today_limit = 0;
		today_count = 0;
		consume_item = 0;
		consume_num = 0;
		consume_name = null;
		gacha_id = 0;
		message_id = null;
		weapon_id = 0;
		continue_num = 0;
		// boss_hp and boss_max_hp are both int, so a remaining-HP ratio needs floating-point
		// division. For example, 250 / 1000 in integer arithmetic gives 0, while 250f / 1000 gives
		// 0.25.
		boss_hp = 0;
		boss_max_hp = 0;
	}
}
