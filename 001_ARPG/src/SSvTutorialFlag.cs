/*
 * Serializable pair of an integer tag and value, both zero by default.
 */
using UnityEngine;

/** チュートリアルデータ */
[System.Serializable]
public class SSvTutorialFlag
{
	/** タグ */
	public int tag = 0;
	/** 値 */
	public int val = 0;
	public SSvTutorialFlag():base()
	{
		tag = 0;
		val = 0;
	}
}
