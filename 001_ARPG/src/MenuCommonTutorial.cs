/*
 * Opens a screen tutorial only the first time its type is requested on this device, and tracks a
 * pause flag for other code to read.
 */
using UnityEngine;

// 画面のチュートリアル表示.
public class MenuCommonTutorial : MonoBehaviour
{
	bool mIsPause = false;

	public bool isPause { get { return mIsPause; } }

	public void SetPause()
	{
		mIsPause = true;
	}

	public void ReleasePause(bool _isResume)
	{
		mIsPause = false;
	}

	// 画面のチュートリアルを開く (一度見たものは開かない)
	public void Open(GameData.SEQ_TUTORIAL_TYPE _type)
	{
		// Each tutorial type has its own key, for example "seqTutorial3".
		string key = "seqTutorial" + (int)_type;
		if (PlayerPrefs.GetInt(key, 0) != 0)
		{
			return;
		}
		// The seen mark is saved before the tutorial is shown, so it will not reopen even if this
		// display is cut short.
		PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.Save();
		gameObject.SetActive(true);
	}
}
