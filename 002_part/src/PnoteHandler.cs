/*
 * Forwards ids to a Java-side PnoteHandler singleton on Android: every call builds an
 * AndroidJavaClass, fetches the object from its static Instance method, then invokes RegisterGUID
 * or RegisterNoahID with the given string.
 */
using UnityEngine;

public class PnoteHandler
{
	public static AndroidJavaObject PnoteHandlerInstance {
		get {
			AndroidJavaClass lanvaniaClass = new AndroidJavaClass("com.dorbetor.lanvania.appmodulekit.pnote.PnoteHandler");
			AndroidJavaObject instance = lanvaniaClass.CallStatic<AndroidJavaObject>("Instance");
			return instance;
		}
	}

	public static void InitGUID(string guid)
	{
		PnoteHandlerInstance.Call("RegisterGUID",guid);
	}
	
	public static void InitNoahID(string noahid)
	{
		PnoteHandlerInstance.Call("RegisterNoahID",noahid);
	}
}
