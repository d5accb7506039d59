/*
 * Static helpers for message text, countdowns, transform search and URLs. The time helpers compare
 * Unix-second times with the player's current time from UserStatus.
 */
using System;
using UnityEngine;

// 文字列・時間の共通処理.
public class Utility
{
	// メッセージの制御文字を表示用に変換する ([br] → 改行).
	// _isBlackFrame: 黒枠の上に出す文字列 (同じ変換).
	public static string ConvMesString(string _str, bool _isBlackFrame = false)
	{
		if (string.IsNullOrEmpty(_str))
		{
			return string.Empty;
		}
		// The two-character sequence backslash-n also becomes a newline.
		return _str.Replace("[br]", "\n").Replace("\\n", "\n");
	}

	// 終了時刻(UnixTime秒)までの残り時間. 終了済みなら true.
	public static bool GetRemainTime(long _endTime, out string _format)
	{
		long remain = _endTime - Singleton<UserStatus>.GetInstance().playerBasic.now();
		if (remain <= 0)
		{
			_format = "00:00:00";
			return true;
		}
		// For example, 3725 seconds gives 01:02:05. Hours do not wrap at 24, so 90000 gives
		// 25:00:00.
		_format = string.Format("{0:D2}:{1:D2}:{2:D2}", remain / 3600, (remain / 60) % 60, remain % 60);
		return false;
	}

	// 引き継ぎ期限(UnixTime秒)までの残り期間 (日・時間・分). _isSec で秒まで.
	public static string GetRemainModelTransfer(long _limitTime, bool _isSec)
	{
		// A deadline already past clamps to zero, giving 0時間0分.
		long remain = Math.Max(0, _limitTime - Singleton<UserStatus>.GetInstance().playerBasic.now());
		long day = remain / 86400;
		long hour = (remain / 3600) % 24;
		long min = (remain / 60) % 60;
		string str;
		// For example, 90061 seconds gives 1日1時間; minutes appear only when less than a day is
		// left.
		if (day > 0)
		{
			str = day + "日" + hour + "時間";
		}
		else
		{
			str = hour + "時間" + min + "分";
		}
		if (_isSec)
		{
			str += (remain % 60) + "秒";
		}
		return str;
	}

	// t 配下（孫以下も）から名前 name の子を探す.
	public static Transform FindChild(Transform t, string name)
	{
		// Depth-first: each child's whole subtree is searched before its next sibling, and the
		// first match in that order wins. t itself is not compared.
		for (int i = 0; i < t.childCount; i++)
		{
			Transform c = t.GetChild(i);
			if (c.name == name)
			{
				return c;
			}
			Transform r = FindChild(c, name);
			if (r != null)
			{
				return r;
			}
		}
		return null;
	}

	// 時刻(UnixTime秒)からの経過秒.
	public static long GetElapSec(long _time)
	{
		return Singleton<UserStatus>.GetInstance().playerBasic.now() - _time;
	}

	// ベクトル v を回転 q で回す.
	public static Vector3 rotateVector(Vector3 v, Quaternion q)
	{
		return q * v;
	}

	// 子孫(自分も)すべてに処理をする.
	public class OperateChildren
	{
		public static void exec(GameObject obj, System.Action<GameObject> func)
		{
			// Handles the parent before its children, recursively through every level.
			func(obj);
			foreach (Transform t in obj.transform)
			{
				exec(t.gameObject, func);
			}
		}
	}

	// サーバから来たページの URL (ゲームサーバからの相対パスもある) を完全な URL にする.
	public static string convertUrl(string _url)
	{
		// Anything starting with http, including https, is returned as is. Otherwise the leading
		// slashes are stripped and the base URL is prepended, so "/news" becomes baseURL followed
		// by "news".
		if (_url.StartsWith("http"))
		{
			return _url;
		}
		return NetworkContext.baseURL + _url.TrimStart('/');
	}
}
