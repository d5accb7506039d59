/*
 * Watches a UISlider every frame and reports value changes through a callback. The press listener
 * only records whether the slider is held. Step compares the slider with the last value it saw,
 * derives Hold, Draging or UnHold, and on a change calls the callback with the value clamped to
 * [min, max]. Setting value updates the last seen value too, so Step does not report that change
 * back. UnInit detaches both the press listener and the callback.
 */
using UnityEngine;

// UISlider の押下・ドラッグ状態と値の変化を見て, 変化したら値を知らせる.
// 値は [min, max] に収める.
public class SmoothSlider
{
	public enum State
	{
		Hold,
		Draging,
		UnHold,
	}

	public delegate void UpdateDlg(float value);

	UISlider mSlider;
	float mMin;
	float mMax;
	UpdateDlg mUpdateCb;
	float mLastValue;
	bool mIsPressed = false;

	public State mState = State.UnHold;

	public SmoothSlider(UISlider slider, float pixelSizeAdjustment, float min, float max, UpdateDlg cb)
	{
		mSlider = slider;
		mMin = min;
		mMax = max;
		mUpdateCb = cb;
		mLastValue = mSlider.value;
		UIEventListener.Get(mSlider.gameObject).onPress = OnPress;
	}

	public float value
	{
		get { return Mathf.Clamp(mSlider.value, mMin, mMax); }
		set
		{
			mSlider.value = Mathf.Clamp(value, mMin, mMax);
			mLastValue = mSlider.value;
		}
	}

	void OnPress(GameObject go, bool isPressed)
	{
		mIsPressed = isPressed;
	}

	// 毎フレーム呼ぶ.
	public void Step()
	{
		bool changed = mSlider.value != mLastValue;
		if (mIsPressed)
		{
			// Once dragging, the state stays Draging until release, even when the value stops
			// moving. A press with no change yet is Hold.
			mState = changed || mState == State.Draging ? State.Draging : State.Hold;
		}
		else
		{
			mState = State.UnHold;
		}
		if (changed)
		{
			// Stored before the callback, so a callback that sets value does not trigger a second
			// report on the next Step.
			mLastValue = mSlider.value;
			if (mUpdateCb != null)
			{
				mUpdateCb(value);
			}
		}
	}

	public void UnInit()
	{
		UIEventListener.Get(mSlider.gameObject).onPress = null;
		mUpdateCb = null;
	}
}
