// テキストリソースの置換付き取得.
public class TextResSwapper
{
	/// <summary>
	/// Converts control markers through GetText, then replaces every occurrence of _from with _to.
	/// A missing key yields the key itself, with the same replacement.
	/// </summary>
	public static string GetMsg(string _key, bool _isBlackFrame, string _from, string _to)
	{
		return Singleton<TextResourceManager>.GetInstance().GetText(_key, _isBlackFrame).Replace(_from, _to);
	}

	/// <summary>
	/// Raw text, without marker conversion or replacement.
	/// </summary>
	public static string GetMsgOrg(string _key)
	{
		return Singleton<TextResourceManager>.GetInstance().GetTextOrg(_key);
	}
}
