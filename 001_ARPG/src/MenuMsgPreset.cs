/*
 * Shows and edits the two chat presets. SetData fills input i and marks it as set, and IsDataReady
 * turns true once both are set. UpdateDb sends both input texts under ids 1 and 2 through
 * RequestOrderEditMsgSetting. OnEnable asks the server for the preset list only while the data is
 * incomplete and no request is pending.
 */
using UnityEngine;

// チャットの定型文 (2つ) の表示と編集 (入力欄). 編集内容は UpdateDb でサーバーに保存する.
public class MenuMsgPreset : MonoBehaviour
{
	static readonly int PRESET_NUM = 2;

	UIInput[] mInputs = null;
	bool[] mIsSet = new bool[PRESET_NUM];
	bool mIsShown = false;

	public bool isShown { get { return mIsShown; } }

	void OnEnable()
	{
		// Skipped while any request is pending, so enabling the panel again does not stack list
		// requests.
		if (!IsDataReady() && !MonoSingleton<RequestManager>.GetInstance().GetIsRequesting())
		{
			MonoSingleton<RequestManager>.GetInstance().RequestMsgSetting();
		}
	}

	UIInput[] inputs
	{
		get
		{
			if (mInputs == null)
			{
				// Built on first use from the children Preset1/Input and Preset2/Input, so index i
				// is preset number i+1.
				mInputs = new UIInput[PRESET_NUM];
				for (int i = 0; i < PRESET_NUM; i++)
				{
					mInputs[i] = transform.Find("Preset" + (i + 1) + "/Input").GetComponent<UIInput>();
				}
			}
			return mInputs;
		}
	}

	public bool IsDataReady()
	{
		for (int i = 0; i < PRESET_NUM; i++)
		{
			if (!mIsSet[i])
			{
				return false;
			}
		}
		return true;
	}

	public void SetData(int _index, string _msg)
	{
		inputs[_index].value = _msg == null ? string.Empty : _msg;
		mIsSet[_index] = true;
	}

	public bool ReadyToSwitch()
	{
		return !mIsShown;
	}

	public void Show()
	{
		mIsShown = true;
		gameObject.SetActive(true);
	}

	public void Hide(bool immediate)
	{
		mIsShown = false;
		gameObject.SetActive(false);
	}

	// 入力された定型文を保存する (空の入力は空の定型文). 読み込み前なら保存するものは無い.
	public void UpdateDb(RequestManager.voidBoolDlg _cb)
	{
		if (!IsDataReady())
		{
			// Nothing loaded means nothing to save, so the caller is told it succeeded.
			_cb(true);
			return;
		}
		int[] ids = new int[PRESET_NUM];
		string[] msgs = new string[PRESET_NUM];
		for (int i = 0; i < PRESET_NUM; i++)
		{
			// Server preset ids are 1-based: input 0 is sent as id 1.
			ids[i] = i + 1;
			msgs[i] = inputs[i].value;
		}
		MonoSingleton<RequestManager>.GetInstance().RequestOrderEditMsgSetting(_cb, ids, msgs);
	}
}
