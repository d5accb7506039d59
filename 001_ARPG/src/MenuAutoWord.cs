/*
 * Shows the auto-chat messages as rows cloned from a hidden template row. Show requests the
 * messages only when no rows are loaded; SetRows builds the rows from UserStatus.mAutoWords.
 * UpdateDb reads the rows' current label text and toggle state and sends them with the ids from
 * mAutoWords at the same index, so row i must still match words[i]. RemoveAllMsgs clears the rows
 * and forces a reload on the next Show.
 */
using UnityEngine;
using System.Collections.Generic;

// 自動発言の一覧 (タイトル, 文言, ON/OFF). 編集内容は UpdateDb でサーバーに保存する.
public class MenuAutoWord : MonoBehaviour
{
	List<GameObject> mRows = new List<GameObject>();
	bool mIsDataReady = false;
	bool mIsShown = false;

	public bool isShown { get { return mIsShown; } }

	public bool ReadyToSwitch()
	{
		// Switching away is allowed only while the list is hidden.
		return !mIsShown;
	}

	public void Show()
	{
		mIsShown = true;
		gameObject.SetActive(true);
		if (!mIsDataReady)
		{
			MonoSingleton<RequestManager>.GetInstance().RequestAutoWords(SetRows);
		}
	}

	public void Hide(bool immediate)
	{
		mIsShown = false;
		gameObject.SetActive(false);
	}

	void SetRows()
	{
		// Old rows are removed first, so a repeated response does not add duplicates.
		RemoveAllMsgs();
		GameObject template = transform.Find("List/Word").gameObject;
		// The template stays in the list but hidden, and is never saved.
		template.SetActive(false);
		List<SSvAutoWord> words = Singleton<UserStatus>.GetInstance().mAutoWords;
		for (int i = 0; i < words.Count; i++)
		{
			GameObject go = Object.Instantiate(template) as GameObject;
			// Row names start at 1: Word1, Word2, and so on.
			go.name = "Word" + (i + 1);
			go.transform.parent = template.transform.parent;
			go.SetActive(true);
			go.transform.Find("Title").GetComponent<UILabel>().text = words[i].title;
			go.transform.Find("Msg").GetComponent<UILabel>().text = words[i].msg;
			UiToggleBtn toggle = go.transform.Find("Toggle").GetComponent<UiToggleBtn>();
			toggle.Init();
			// A toggle value of 0 means off; any other value means on.
			toggle.SetState(words[i].toggle != 0, true, true);
			mRows.Add(go);
		}
		mIsDataReady = true;
	}

	public void RemoveAllMsgs()
	{
		for (int i = 0; i < mRows.Count; i++)
		{
			Object.Destroy(mRows[i]);
		}
		mRows.Clear();
		mIsDataReady = false;
	}

	// 表示中の自動発言を保存する. 読み込み前なら保存するものは無い.
	public void UpdateDb(RequestManager.voidBoolDlg _cb)
	{
		// Reports success without a request when no rows are loaded.
		if (!mIsDataReady)
		{
			_cb(true);
			return;
		}
		List<SSvAutoWord> words = Singleton<UserStatus>.GetInstance().mAutoWords;
		int[] ids = new int[mRows.Count];
		string[] titles = new string[mRows.Count];
		string[] msgs = new string[mRows.Count];
		int[] toggles = new int[mRows.Count];
		for (int i = 0; i < mRows.Count; i++)
		{
			// Ids come from the stored list while texts come from the labels, so edits made in the
			// rows are what gets saved.
			ids[i] = words[i].id;
			titles[i] = mRows[i].transform.Find("Title").GetComponent<UILabel>().text;
			msgs[i] = mRows[i].transform.Find("Msg").GetComponent<UILabel>().text;
			toggles[i] = mRows[i].transform.Find("Toggle").GetComponent<UiToggleBtn>().GetState() ? 1 : 0;
		}
		MonoSingleton<RequestManager>.GetInstance().RequestOrderEditAutoWords(_cb, ids, titles, msgs, toggles);
	}
}
