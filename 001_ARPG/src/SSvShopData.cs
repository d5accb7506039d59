/*
 * Serializable record for one shop: a title, a payment label and item id, and the array of items
 * on sale, which starts null.
 */
using UnityEngine;

/** ショップデータ情報 */
[System.Serializable]
public class SSvShopData
{
	/** タイトル */
	public string title = null;
	/** 支払い時表示文言 */
	public string pay_name = null;
	/** 支払い時に使用するアイテム標準ID（フローラはゼロ） */
	public int pay_std_id = 0;
	/** アイテム情報配列 */
	public SSvShopItemData[] item_data_list = null;
	public SSvShopData():base()
	{
		title = null;
		pay_name = null;
		pay_std_id = 0;
		item_data_list = null;
	}
}
