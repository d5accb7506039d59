/*
 * Extension helpers that find Transforms or components and log an error on a miss, a character
 * filter for NGUI inputs, and shared colors and a flag.
 */
using UnityEngine;

// Transform / GameObject の検索の拡張.
public static class ArpgExtensions
{
	// 子孫を名前(またはパス)で深く探す. 見つからなければ Find の結果.
	public static Transform BrutalFind(this Transform tr, string name, bool includeInactive = true)
	{
		// Searches every descendant first, then falls back to a plain Find on the path from tr.
		Transform found = FindDeep(tr, name, includeInactive);
		if (found != null)
		{
			return found;
		}
		return tr.Find(name);
	}

	public static Transform BrutalFind(this GameObject go, string name, bool includeInactive = true)
	{
		return go.transform.BrutalFind(name, includeInactive);
	}

	static Transform FindDeep(Transform tr, string name, bool includeInactive)
	{
		for (int i = 0; i < tr.childCount; i++)
		{
			Transform child = tr.GetChild(i);
			// When includeInactive is false, an inactive child is skipped together with its whole
			// subtree.
			if (!includeInactive && !child.gameObject.activeSelf)
			{
				continue;
			}
			string path = name;
			// For a path like Body/Hand, the first segment is matched at any depth and the rest is
			// resolved under that match with Find. If that resolution fails, the search goes on
			// deeper.
			int slash = name.IndexOf('/');
			if (slash >= 0)
			{
				path = name.Substring(0, slash);
			}
			if (child.name == path)
			{
				if (slash < 0)
				{
					return child;
				}
				Transform rest = child.Find(name.Substring(slash + 1));
				if (rest != null)
				{
					return rest;
				}
			}
			// The search is depth-first, so a child's subtree is searched before its next sibling.
			Transform found = FindDeep(child, name, includeInactive);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	public static T GetSafeComponent<T>(this Transform tr) where T : Component
	{
		T comp = tr.GetComponent<T>();
		if (comp == null)
		{
			Debug.LogError(tr.name + " has no " + typeof(T).Name);
		}
		return comp;
	}

	public static T GetSafeComponent<T>(this GameObject go) where T : Component
	{
		return go.transform.GetSafeComponent<T>();
	}

	// パスで子を探す. 無ければエラーを出す.
	public static Transform SafeFind(this Transform tr, string path)
	{
		Transform found = tr.Find(path);
		if (found == null)
		{
			Debug.LogError(tr.name + " has no child " + path);
		}
		return found;
	}

	// 入力欄から使えない文字(絵文字などの拡張文字、制御文字)を取り除く. 取り除いたら true.
	public static bool InvalidCharValidator(UIInput input)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		foreach (char c in input.value)
		{
			// IsSurrogate drops both halves of a surrogate pair, so characters outside the Basic
			// Multilingual Plane, such as most emoji, are removed whole.
			if (!char.IsSurrogate(c) && !char.IsControl(c))
			{
				sb.Append(c);
			}
		}
		bool bad = sb.Length != input.value.Length;
		// The filtered value is written back even when nothing was removed.
		input.value = sb.ToString();
		return bad;
	}

	public static Color mColorWhite = Color.white;
	public static Color mColorGray = new Color(0.5f, 0.5f, 0.5f, 1f);
	// 戻るボタンを効かなくする (確認ウィンドウを開いている間)
	public static bool disableSetReturn = false;
}
