/*
 * Passes each message unchanged to Unity's Debug.Log.
 */
using UnityEngine;

public static class AppDebug
{
	public static void Log(string mes)
	{
		Debug.Log(mes);
	}
}
