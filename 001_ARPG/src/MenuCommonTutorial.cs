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
}
