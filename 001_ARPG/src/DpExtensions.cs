/*
 * Converts pixels to dp; 320 px at 320 dpi gives 160.
 */
using UnityEngine;

/// <summary>
/// 画素(px)と密度非依存の長さ(dp)の換算.
/// </summary>
public static class DpExtensions
{
	public static float PxToDp(this float px)
	{
		return px * 160f / Screen.dpi;
	}
}
