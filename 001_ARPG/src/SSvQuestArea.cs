/*
 * Serializable record for one quest area: ids, display texts and asset file names, a screen
 * position, unlock conditions, an event banner link and integer flags.
 */
using UnityEngine;

/** クエスト：エリア */
[System.Serializable]
public class SSvQuestArea
{
	/** エリア ID */
	public int area_id = 0;
	/** ワールド ID */
	public int world_id = 0;
	/** タイトル */
	public string title = null;
	/** 説明 */
	public string info = null;
	/** アイコンファイル */
	public string file_icon = null;
	/** 背景ファイル */
	public string file_bg = null;
	/** 表示座標(X) */
	public int pos_x = 0;
	/** 表示座標(Y) */
	public int pos_y = 0;
	/** 開放レベル値 */
	public int limit_lv = 0;
	/** 開放属性値 */
	public int limit_attr = 0;
	/** 開放武器タイプ値 */
	public int limit_weapon = 0;
	/** 拡張開放条件テキスト */
	public string limit_text = null;
	/** 紐付いているイベント */
	public int event_id = 0;
	/** イベントバナー */
	public string file_banner = null;
	/** バナークリック時にwebviewで開くURL */
	public string event_url = null;
	/** 次のエリアが設定されているフラグ */
	public int is_next = 0;
	/** クリアしていればフラグが立つ */
	public int is_clear = 0;
	/** NEW マークを出すかどうかのフラグ */
	public int is_new = 0;
	/** すべてのクエストを完了している場合立つ */
	public int is_comp = 0;
	/// <summary>
	/// Resets every field to the same value its initializer gives. A new instance therefore has
	/// zero ids and flags and null strings until they are set.
	/// </summary>
	public SSvQuestArea():base()
	{
		area_id = 0;
		world_id = 0;
		title = null;
		info = null;
		file_icon = null;
		file_bg = null;
		pos_x = 0;
		pos_y = 0;
		limit_lv = 0;
		limit_attr = 0;
		limit_weapon = 0;
		limit_text = null;
		event_id = 0;
		file_banner = null;
		event_url = null;
		is_next = 0;
		is_clear = 0;
		is_new = 0;
		is_comp = 0;
	}
}
