/*
 * Stores string settings in PlayerPrefs under fixed key names, with one setter per key; each call
 * overwrites the earlier value. None of the setters calls PlayerPrefs.Save, so the values are
 * written whenever Unity next saves preferences.
 */
using UnityEngine;

// アプリ側の設定値をPlayerPrefsに保存する (ネイティブ側のプラグインが読む)
public static class AppPreference
{
	/// <summary>
	/// These key strings must match whatever reads the values back; changing one leaves the stored
	/// value under the old name.
	/// </summary>
	public const string PnoteAppid = "PnoteDefinition.appid";
	public const string PnoteSecretkey = "PnoteDefinition.secretkey";
	public const string PnoteSenderid = "PnoteDefinition.senderid";
	public const string URLSchemeCustomScheme = "URLSchemeDefinition.customScheme";
	public const string URLSchemePrefsKeyCustomScheme = "URLSchemeDefinition.prefsKeyCustomScheme";
	public const string URLSchemeCustomSchemeDelimiter = "URLSchemeDefinition.customSchemeDelimiter";

	public static void PnoteDefinition_setAappid(string appid)
	{
		PlayerPrefs.SetString(PnoteAppid, appid);
	}

	public static void PnoteDefinition_setSecretkey(string secretkey)
	{
		PlayerPrefs.SetString(PnoteSecretkey, secretkey);
	}

	public static void PnoteDefinition_setSenderid(string senderid)
	{
		PlayerPrefs.SetString(PnoteSenderid, senderid);
	}

	public static void URLSchemeDefinition_setCustomScheme(string scheme)
	{
		PlayerPrefs.SetString(URLSchemeCustomScheme, scheme);
	}

	public static void URLSchemeDefinition_setPrefsKeyCustomScheme(string key)
	{
		PlayerPrefs.SetString(URLSchemePrefsKeyCustomScheme, key);
	}

	public static void URLSchemeDefinition_setCustomSchemeDelimiter(string delimiter)
	{
		PlayerPrefs.SetString(URLSchemeCustomSchemeDelimiter, delimiter);
	}
}
