/*
 * Wraps an Android plugin object, which is fetched once through its static Instance method and
 * then cached, to start scheme analysis and poll readiness. It also keeps the scheme list as one
 * string in PlayerPrefs under a key the caller supplies.
 */
using UnityEngine;

public class URLSchemeHandler
{
	private static AndroidJavaObject sm_AndroidPlugin = null;
	private static AndroidJavaObject AndroidPlugin 
	{
		get {
			if (sm_AndroidPlugin == null) {
				var pluginClass = new AndroidJavaClass("com.dorbetor.lanvania.appmodulekit.urlscheme.URLSchemeHandler");
				sm_AndroidPlugin = pluginClass.CallStatic<AndroidJavaObject>("Instance");
			}

			return sm_AndroidPlugin;
		}
	}
	
	public static bool AnalyzeCustomScheme()
	{
		return AndroidPlugin.Call<bool>("analyzeCustomScheme");
	}
	
	public static bool IsReady()
	{
		return AndroidPlugin.Call<bool>("isReady");
	}

	public static string GetURLSchemeList(string key)
	{
		// An absent key yields an empty string rather than null.
		return PlayerPrefs.GetString(key, string.Empty);
	}

	public static void SetURLSchemeList(string key, string urlString)
	{
		PlayerPrefs.SetString(key, urlString);
	}
}
