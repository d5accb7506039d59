/*
 * Serializable pair of an integer item id and a count, both zero by default.
 */
using UnityEngine;

/** ショップアイテム詳細情報 */
[System.Serializable]
public class SSvShopItemInfo
{
	/** 標準アイテムID */
	public int std_id = 0;
	/** 数量 */
	public int num = 0;
	public SSvShopItemInfo():base()
	{
		std_id = 0;
		num = 0;
	}
}
