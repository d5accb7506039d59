/*
 * Slides a menu in and out along x with an ease value that Update applies each frame. Init must
 * run first: it records the scene position as the shown position, moves the menu to x = -300 and
 * hides it. Show activates the object before easing in, and the object deactivates itself once the
 * eased x reaches the hidden x exactly.
 */
using UnityEngine;

// マップ下のサイドメニューのボタン (ひとりで/みんなで/じゅんびちゅう). 横から出入りする.
public class MapSideMenu : MonoBehaviour
{
	private readonly float mHiddenX = -300.0f;

	private Vector3 mShownPos;
	private CustomEase.EaseVal mXEv;

	public void Init()
	{
		mShownPos = transform.localPosition;
		mXEv = new CustomEase.EaseVal(mHiddenX);
		Vector3 v = mShownPos;
		v.x = mHiddenX;
		transform.localPosition = v;
		gameObject.SetActive(false);
	}

	// y: 0 でなければその高さに出す.
	public void Show(float y)
	{
		Vector3 v = transform.localPosition;
		// A y of 0 keeps the current height, so a menu cannot be shown at exactly y = 0.
		if (y != 0.0f)
		{
			v.y = y;
			transform.localPosition = v;
		}
		// Activation must come first, because an inactive object receives no Update and the ease
		// would never advance.
		gameObject.SetActive(true);
		mXEv.To(mShownPos.x, 0.3f);
	}

	public void Hide()
	{
		mXEv.To(mHiddenX, 0.3f);
	}

	void Update()
	{
		// x is written only when Step returns true.
		if (mXEv.Step())
		{
			Vector3 v = transform.localPosition;
			v.x = mXEv.Get();
			transform.localPosition = v;
			// Exact equality works here because the ease is aimed at this same constant value.
			if (v.x == mHiddenX)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
