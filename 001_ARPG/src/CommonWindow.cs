/*
 * Builds one reusable dialog in Awake, with head and body labels and two buttons, and fills it
 * from a tab-separated text asset keyed by name. Open picks the entry and shows the second button
 * only when its mode is 2 or more. It also stores the button callbacks. Callers may change head,
 * body, button text or the first callback after Open, because Open resets them from the entry. A
 * click hides the window, clears both callbacks, then runs the clicked one.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 共通ウィンドウ(見出し・本文・ボタン1つか2つ).
/// 文言はキーごとにテキストデータ(Resources/Text/CommonWindow)から読む.
/// </summary>
public class CommonWindow : MonoSingleton<CommonWindow>
{
	public delegate void CallBack();

	// テキストデータのパスと、サーバのエラーを出すときのキー.
	private const string TEXT_PATH = "Text/CommonWindow";
	private const string KEY_SERVER_ERROR = "CmnErrServer";

	// ウィンドウ1つ分の文言(modeはボタンの数).
	private class Data
	{
		public int mode;
		public string head;
		public string body;
		public string btn1;
		public string btn2;
	}

	private Dictionary<string, Data> m_datas = null;

	private GameObject m_window;
	private UILabel m_head;
	private UILabel m_body;
	private GameObject m_btn1;
	private GameObject m_btn2;
	private UILabel m_btn1Lbl;
	private UILabel m_btn2Lbl;
	private CallBack m_cb1;
	private CallBack m_cb2;

	/// <summary>
	/// False when the text asset is missing; every Open then falls back to an empty one-button
	/// window.
	/// </summary>
	public bool isReady { get { return m_datas != null; } }

	void Awake()
	{
		m_window = new GameObject("Window");
		m_window.transform.parent = transform;
		m_head = AddLabel(m_window, "Head");
		m_body = AddLabel(m_window, "Body");
		m_btn1 = AddButton("Btn1", OnClickBtn1);
		m_btn2 = AddButton("Btn2", OnClickBtn2);
		m_btn1Lbl = AddLabel(m_btn1, "Label");
		m_btn2Lbl = AddLabel(m_btn2, "Label");
		m_window.SetActive(false);
		LoadText();
	}

	UILabel AddLabel(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<UILabel>();
	}

	GameObject AddButton(string name, EventDelegate.Callback onClick)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = m_window.transform;
		EventDelegate.Add(go.AddComponent<UIButton>().onClick, onClick);
		return go;
	}

	// 1行1ウィンドウ: キー[TAB]ボタン数[TAB]見出し[TAB]本文[TAB]ボタン1[TAB]ボタン2 (本文の改行は\n).
	void LoadText()
	{
		TextAsset text = Resources.Load(TEXT_PATH, typeof(TextAsset)) as TextAsset;
		if (text == null)
		{
			Dorbetor.Log.e("CommonWindow text not found:" + TEXT_PATH);
			return;
		}
		m_datas = new Dictionary<string, Data>();
		foreach (string line in text.text.Split('\n'))
		{
			string[] cols = line.TrimEnd('\r').Split('\t');
			// Blank lines, lines with fewer than six tab columns and lines starting with # are
			// skipped. A repeated key keeps the later line.
			if (cols.Length < 6 || line.StartsWith("#"))
			{
				continue;
			}
			Data data = new Data();
			data.mode = int.Parse(cols[1]);
			data.head = cols[2];
			// A literal backslash-n in the file becomes a real line break, so Line1\nLine2 shows
			// on two lines.
			data.body = cols[3].Replace("\\n", "\n");
			data.btn1 = cols[4];
			data.btn2 = cols[5];
			m_datas[cols[0]] = data;
		}
	}

	public void Open(string key, CallBack cb1)
	{
		Open(key, cb1, null);
	}

	public void Open(string key, CallBack cb1, CallBack cb2)
	{
		Data data;
		if (m_datas == null || !m_datas.TryGetValue(key, out data))
		{
			Dorbetor.Log.e("CommonWindow key not found:" + key);
			data = new Data();
			data.mode = 1;
		}
		m_head.text = data.head;
		m_body.text = data.body;
		m_btn1Lbl.text = data.btn1;
		m_btn2Lbl.text = data.btn2;
		m_btn2.SetActive(data.mode >= 2);
		m_cb1 = cb1;
		m_cb2 = cb2;
		m_window.SetActive(true);
	}

	// サーバのエラー応答を出す. メンテナンス中なら閉じたらタイトルへ戻る.
	public void Open(ServerWebResponse res, CallBack cb)
	{
		if (res.IsMaintenance())
		{
			Singleton<UserStatus>.GetInstance().isMaintenance = true;
			// During maintenance the caller's callback runs first, then the game reboots to
			// logout.
			Open(KEY_SERVER_ERROR, () =>
			{
				if (cb != null)
				{
					cb();
				}
				Boot.reboot(Boot.Reboot.Logout);
			}, null);
		}
		else
		{
			Open(KEY_SERVER_ERROR, cb, null);
		}
		string msg = res.msg;
		// An empty server message falls back to the exception text. The placeholders are filled
		// after Open because Open rewrites the body.
		if (string.IsNullOrEmpty(msg) && res.exception != null)
		{
			msg = res.exception.Message;
		}
		SetBodyReplace("[msg]", msg);
		SetBodyReplace("[code]", res.res_code.ToString());
	}

	public bool GetActive()
	{
		return m_window.activeSelf;
	}

	public string GetBodyStr()
	{
		return m_body.text;
	}

	public void SetBodyStr(string str)
	{
		m_body.text = str;
	}

	public void SetHeadStr(string str)
	{
		m_head.text = str;
	}

	public void SetBtn1Str(string str)
	{
		m_btn1Lbl.text = str;
	}

	public void SetBtn1CallBack(CallBack cb)
	{
		m_cb1 = cb;
	}

	public void SetBodyReplace(string oldStr, string newStr)
	{
		m_body.text = m_body.text.Replace(oldStr, newStr);
	}

	void OnClickBtn1()
	{
		Close(m_cb1);
	}

	void OnClickBtn2()
	{
		Close(m_cb2);
	}

	// 閉じてからコールバック(コールバックで次のウィンドウを開ける).
	void Close(CallBack cb)
	{
		m_window.SetActive(false);
		// Callbacks are cleared before the call, so a callback that opens a new window keeps the
		// callbacks it just set.
		m_cb1 = null;
		m_cb2 = null;
		if (cb != null)
		{
			cb();
		}
	}
}
