/*
 * Lets several named position tweens sit on one object. Get finds a tween by name, or adds one
 * that starts and ends at the current local position. Play and PlayDelay restart the clock. Update
 * then waits out the delay, moves linearly from from to to over duration seconds, and calls the
 * end callback once.
 */
using UnityEngine;

// 名前つきの位置アニメーション. 1つの GameObject に複数置き, 名前で選んで再生する.
public class TweenPos : MonoBehaviour
{
	public delegate void EndDlg(GameObject go, string animName, object obj);

	public string mName;
	public Vector3 from;
	public Vector3 to;
	public float duration = 0.3f;

	EndDlg mEndCb;
	object mObj;
	float mDelay;
	float mTime;
	bool mIsPlaying = false;

	public bool isPlaying { get { return mIsPlaying; } }

	// go の name のアニメーション. 無ければ今の位置に留まるものを作る.
	public static TweenPos Get(GameObject go, string name)
	{
		TweenPos[] tweens = go.GetComponents<TweenPos>();
		for (int i = 0; i < tweens.Length; i++)
		{
			if (tweens[i].mName == name)
			{
				return tweens[i];
			}
		}
		TweenPos tween = go.AddComponent<TweenPos>();
		tween.mName = name;
		// A new tween stays in place until from and to are set.
		tween.from = tween.to = go.transform.localPosition;
		return tween;
	}

	public TweenPos SetEndCb(EndDlg cb, object obj = null)
	{
		mEndCb = cb;
		mObj = obj;
		return this;
	}

	public void Play()
	{
		PlayDelay(0f);
	}

	public void PlayDelay(float delay)
	{
		mDelay = delay;
		mTime = 0f;
		mIsPlaying = true;
	}

	void Update()
	{
		if (!mIsPlaying)
		{
			return;
		}
		if (mDelay > 0f)
		{
			// The frame time spent in the delay is not added to mTime.
			mDelay -= Time.deltaTime;
			return;
		}
		mTime += Time.deltaTime;
		// Progress runs from 0 to 1; for example, 0.15 s into a 0.3 s tween gives 0.5, halfway. A
		// zero or negative duration jumps straight to the end.
		float t = duration > 0f ? Mathf.Clamp01(mTime / duration) : 1f;
		transform.localPosition = from + (to - from) * t;
		if (t >= 1f)
		{
			mIsPlaying = false;
			// Cleared before the call so the callback can set a new one and replay. Each SetEndCb
			// fires at most once.
			EndDlg cb = mEndCb;
			mEndCb = null;
			if (cb != null)
			{
				cb(gameObject, mName, mObj);
			}
		}
	}
}
