/*
 * Serializable record for one present entry: a long id, an item id and count, two display texts, a
 * long expiry value and a type.
 */
using UnityEngine;

/** プレゼントデータ */
[System.Serializable]
public class SSvPresentData
{
	/** プレゼントUID */
	public long uid = 0;
	/** 標準ID */
	public int item_stdid = 0;
	/** 本数 */
	public int item_num = 0;
	/** アイテム名 */
	public string item_name = null;
	/** アイテム説明文 */
	public string description = null;
	/** ミリ秒単位の有効期限 */
	public long time = 0;
	/** タイプ */
	public int type = 0;
	public SSvPresentData():base()
	{
		uid = 0;
		item_stdid = 0;
		item_num = 0;
		item_name = null;
		description = null;
		time = 0;
		type = 0;
	}
}
