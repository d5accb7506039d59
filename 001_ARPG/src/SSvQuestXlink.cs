/*
 * Serializable record naming two spirits by integer id and name, with an info text; all fields
 * start at zero or null.
 */
using UnityEngine;

/** エクストリンク獲得数 */
[System.Serializable]
public class SSvQuestXlink
{
	/** 対象精霊ID */
	public int spirit1_stdid = 0;
	/** 対象精霊名 */
	public string spirit1_name = null;
	/** パートナー精霊ID */
	public int spirit2_stdid = 0;
	/** パートナー精霊名 */
	public string spirit2_name = null;
	/** 情報 */
	public string info = null;
	public SSvQuestXlink():base()
	{
		spirit1_stdid = 0;
		spirit1_name = null;
		spirit2_stdid = 0;
		spirit2_name = null;
		info = null;
	}
}
