/*
 * A toggle that flips on click and shows child On or Off to match its state. Init must run first
 * to find the children; until then Reflect does nothing, though the state still changes. SetState
 * calls the callback unless silent is true.
 */
using UnityEngine;

// ON/OFF トグルボタン. 押すと切り替わり mUiToggleCb を呼ぶ.
// 子の "On" / "Off" を状態に合わせて表示する.
public class UiToggleBtn : MonoBehaviour
{
	public delegate void ToggleDlg();

	public ToggleDlg mUiToggleCb;

	bool mState = false;
	GameObject mOnGo;
	GameObject mOffGo;

	public void Init()
	{
		mOnGo = transform.Find("On").gameObject;
		mOffGo = transform.Find("Off").gameObject;
		Reflect();
	}

	public void SetState(bool state, bool immediate, bool silent)
	{
		// immediate is not read, so every change is applied at once.
		mState = state;
		Reflect();
		if (!silent && mUiToggleCb != null)
		{
			mUiToggleCb();
		}
	}

	public bool GetState()
	{
		return mState;
	}

	void OnClick()
	{
		SetState(!mState, false, false);
	}

	void Reflect()
	{
		if (mOnGo == null)
		{
			return;
		}
		mOnGo.SetActive(mState);
		mOffGo.SetActive(!mState);
	}
}
