/*
 * Turns a root's TweenPosition into a slide driven by a CustomEase value. The constructor copies
 * the tween's endpoints, duration and delay, destroys it and its TweenerEvent, then shows the
 * root. Show eases toward 1 and Dismiss eases back to 0 after the delay. Step must be called
 * repeatedly to move the root.
 */
using UnityEngine;

public class SceneBackBtn {
	private Transform	mRoot							= null;
	private Vector3		from							= Vector3.zero;
	private Vector3		diff							= Vector3.zero;
	private float		duration						= 0f;
	private float		delay							= 0f;
	private CustomEase.EaseVal mEv						= null;
	public SceneBackBtn( Transform root ) {
		mRoot = root;
		mRoot.gameObject.SetActive( false );
		TweenPosition tp = root.GetComponent<TweenPosition>();
		from = tp.from;
		diff = tp.to - from;
		duration = tp.duration;
		delay = tp.delay;
		Object.Destroy( tp );
		Object.Destroy( mRoot.GetSafeComponent<TweenerEvent>() );
		root.localPosition = from;
		mEv = new CustomEase.EaseVal( 0f, null );

		Show();
	}

	public Collider collider {
		get {
			return mRoot.GetComponent<Collider>();
		}
	}

	public void Show() {
		mEv.To( 1f, duration, null );
		mRoot.gameObject.SetActive( true );
	}

	public void Dismiss() {
		mEv.To( 0f, duration, null );
		mEv.pause = delay;
	}

	public void Step() {
		if ( mEv.Step() ) {
			float v = mEv.Get();
			mRoot.localPosition = from + diff * v;
			// Reaching exactly 0 means the slide is fully dismissed, so the root is hidden again.
			if ( v == 0f ) {
				mRoot.gameObject.SetActive( false );
			}
		}
	}

	public bool activeSelf {
		get {
			return mRoot.gameObject.activeSelf;
		}
	}
}
