using UnityEngine;

// NGUI のイベント (OnClick/OnPress) を受けてデリゲートを呼ぶ.
public class EventListener : MonoBehaviour
{
	// 長押しと判定する時間(秒)
	static readonly float LONG_PRESS_TIME = 0.5f;

	public VoidDelegate mOnClick;
	public VoidObjDelegate mOnClickObj;
	public object mObj;
	public VoidDelegate mOnLongPress;
	public VoidDelegate mOnTouchEnd;

	bool mIsPressed = false;
	bool mIsLongPressed = false;
	float mPressTime;

	public static EventListener Get(GameObject go)
	{
		EventListener listener = go.GetComponent<EventListener>();
		if (listener == null)
		{
			listener = go.AddComponent<EventListener>();
		}
		return listener;
	}

	void OnClick()
	{
		if (mIsLongPressed)
		{
			mIsLongPressed = false;
			return;
		}
		if (mOnClick != null)
		{
			mOnClick(gameObject);
		}
		if (mOnClickObj != null)
		{
			mOnClickObj(gameObject, mObj);
		}
	}

	void OnPress(bool isPressed)
	{
		mIsPressed = isPressed;
		if (isPressed)
		{
			mIsLongPressed = false;
			mPressTime = Time.time;
		}
		else if (mOnTouchEnd != null && !mIsLongPressed)
		{
			mOnTouchEnd(gameObject);
		}
	}

	void Update()
	{
		if (mIsPressed && !mIsLongPressed && Time.time - mPressTime >= LONG_PRESS_TIME)
		{
			mIsLongPressed = true;
			if (mOnLongPress != null)
			{
				mOnLongPress(gameObject);
			}
		}
	}

	// 長押しで詳細を出すアイテム
	public ItemData mItemData;
}
