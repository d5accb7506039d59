/*
 * Serializable record for one item on sale. It holds ids and a priority, display texts, the price
 * as an item id and amount, a purchase count and trade limit, and a sale window as long values. It
 * also carries a banner, the item's contents and a gray-out flag.
 */
using UnityEngine;

/** ショップ販売アイテムデータ */
[System.Serializable]
public class SSvShopItemData
{
	/** ユニーク標準ID */
	public int uniq_id = 0;
	/** 表示タイプ */
	public int display_type = 0;
	/** 優先度 */
	public int priority = 0;
	/** タイトル */
	public string title = null;
	/** 概要説明 */
	public string info = null;
	/** ショップ画面での説明文言 */
	public string message = null;
	/** 購入確認の説明文言 */
	public string conf_mes = null;
	/** 購入時に金額足りない場合の文言 */
	public string err_mes = null;
	/** 支払い時に表示する名前 */
	public string pay_name = null;
	/** 支払い時に使用するアイテム標準ID（フローラはゼロ） */
	public int pay_std_id = 0;
	/** 支払い数量 */
	public int pay_num = 0;
	/** 購入数 */
	public int has_num = 0;
	/** 取引可能回数 */
	public int trade_max = 0;
	/** 販売開始日時（ミリ秒） */
	public long start_time = 0;
	/** 販売終了日時（ミリ秒） */
	public long end_time = 0;
	/** 販売バナー */
	public string file_banner = null;
	/** アイテム詳細情報配列 */
	public SSvShopItemInfo[] item_info_list = null;
	/** グレーアウトフラグ 0フラグなし 1フラグあり */
	public int is_gray_out = 0;
	public SSvShopItemData():base()
	{
		uniq_id = 0;
		display_type = 0;
		priority = 0;
		title = null;
		info = null;
		message = null;
		conf_mes = null;
		err_mes = null;
		pay_name = null;
		pay_std_id = 0;
		pay_num = 0;
		has_num = 0;
		trade_max = 0;
		start_time = 0;
		end_time = 0;
		file_banner = null;
		// item_info_list starts null rather than empty, so read its Length only after a null
		// check.
		item_info_list = null;
		is_gray_out = 0;
	}
}
