/*
 * Serializable pair of a display text and a long end value, both empty by default.
 */
using UnityEngine;

/** 拡張情報 */
[System.Serializable]
public class SSvQuestExtInfo
{
	/** 情報表示文言 */
	public string info = null;
	/** 有効期限 */
	public long end = 0;
	public SSvQuestExtInfo():base()
	{
		info = null;
		end = 0;
	}
}
