/*
 * Reads a key and text table from a Resources text asset, once, on the first call of any public
 * member, and serves every lookup from it. A missing key is logged and the key itself is returned.
 * GetText also converts control markers through Utility.ConvMesString.
 */
using System.Collections.Generic;
using UnityEngine;

// テキストリソース (キー → 文言). Resources の Text/TextResource (1行 "キー<TAB>文言") から読む.
public class TextResourceManager : Singleton<TextResourceManager>
{
	Dictionary<string, string> mTexts = null;

	public bool isReady
	{
		get
		{
			Load();
			// A missing or empty asset leaves an empty table, so this stays false, and the load is
			// not retried because the table is no longer null.
			return mTexts.Count > 0;
		}
	}

	void Load()
	{
		if (mTexts != null)
		{
			return;
		}
		mTexts = new Dictionary<string, string>();
		TextAsset asset = Resources.Load("Text/TextResource", typeof(TextAsset)) as TextAsset;
		if (asset == null || string.IsNullOrEmpty(asset.text))
		{
			Dorbetor.Log.e("TextResource is not found.");
			return;
		}
		foreach (string line in asset.text.Split('\n'))
		{
			int tab = line.IndexOf('\t');
			// Skips lines with no tab and lines that start with one, which would give an empty
			// key.
			if (tab <= 0)
			{
				continue;
			}
			// Splits at the first tab only, so the text may contain more tabs. TrimEnd drops the
			// carriage return of CRLF lines, and a later duplicate key overwrites an earlier one.
			mTexts[line.Substring(0, tab)] = line.Substring(tab + 1).TrimEnd('\r');
		}
	}

	public string GetTextOrg(string _key)
	{
		Load();
		string text;
		if (!mTexts.TryGetValue(_key, out text))
		{
			Dorbetor.Log.e("TextResource key is not found: " + _key);
			return _key;
		}
		return text;
	}

	public string GetText(string _key, bool _isBlackFrame = false)
	{
		return Utility.ConvMesString(GetTextOrg(_key), _isBlackFrame);
	}
}
