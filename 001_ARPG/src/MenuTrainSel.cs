/*
 * Holds the smithing screens' home button, which fades in and out. The button starts inactive at
 * alpha 0. Show activates it, while Hide only clears the flag. Step moves alpha toward the target
 * by deltaTime and deactivates the object once it has fully faded out.
 */
using UnityEngine;

// 鍛冶屋の育成選択画面.
public class MenuTrainSel : MonoBhvEx
{
	// 鍛冶屋の画面からホームへ戻るボタン (表示・非表示はフェードする)
	public class BlackSmith2HomeBtn
	{
		const float FADE_TIME = 0.3f;

		public GameObject mGo;
		UIWidget mWidget;
		bool mIsShow = false;

		public BlackSmith2HomeBtn(Transform _tr, EventDelegate.Callback _onClick)
		{
			mGo = _tr.gameObject;
			mWidget = mGo.GetComponent<UIWidget>();
			mWidget.alpha = 0f;
			EventDelegate.Add(mGo.GetComponent<UIButton>().onClick, _onClick);
			mGo.SetActive(false);
		}

		public void Show()
		{
			mIsShow = true;
			mGo.SetActive(true);
		}

		public void Hide()
		{
			mIsShow = false;
		}

		public void Step()
		{
			if (!mGo.activeSelf)
			{
				return;
			}
			// The rate is 1/FADE_TIME per second, so a full fade takes 0.3 s; at 60 fps each step
			// moves about 0.056.
			mWidget.alpha = Mathf.MoveTowards(mWidget.alpha, mIsShow ? 1f : 0f, Time.deltaTime / FADE_TIME);
			if (!mIsShow && mWidget.alpha == 0f)
			{
				mGo.SetActive(false);
			}
		}
	}
}
