/*
 * Builds one row per data item from a prefab under the scroll view. The caller's constructor wraps
 * each row and SetData fills it, and each rebuild destroys the old rows first. It also tracks a
 * fade alpha toward 1 or 0 that Step moves each frame, and callers read alpha and isActive to
 * apply it to their own panel.
 */
using System.Collections.Generic;
using UnityEngine;

// スクロールビューにデータの数だけ行を並べる(行はプレハブから作り、Constructorで表示を作る).
// Activate/Deactivate でフェードイン・アウトし、alpha を外のパネルに渡す.
public class InfiniteScrollView
{
	public delegate IsvViewObj ConstructorDlg(Transform tran, float x, float y);

	public delegate void ExternalSetupDlg(Transform root, IsvViewObj vObj, UIScrollView scrollView);

	public class Builder
	{
		public UIScrollView mScrollView;
		public float mItemMarginBotton;
		public GameObject mPrefab;
		public ConstructorDlg mConstructorCb;
	}

	// フェードにかける秒
	private const float FADE_TIME = 0.2f;

	private Builder mBuilder;
	private List<IsvViewObj> mViewObjs = new List<IsvViewObj>();
	private List<GameObject> mRows = new List<GameObject>();
	private float mAlpha = 0f;
	private float mAlphaTo = 0f;
	private bool mIsActive = false;

	public InfiniteScrollView(Builder builder)
	{
		this.mBuilder = builder;
		// The prefab is hidden so only the instantiated copies show.
		this.mBuilder.mPrefab.SetActive(false);
	}

	public float alpha
	{
		get { return this.mAlpha; }
	}

	public bool isActive
	{
		get { return this.mIsActive; }
	}

	// dObjs の startIdx から最大 maxNum 件を行にする.
	public void SetDataObjs(IsvDataObj[] dObjs, int startIdx, int maxNum, ExternalSetupDlg setupCb)
	{
		this.Clear();
		Transform root = this.mBuilder.mScrollView.transform;
		GameObject prefab = this.mBuilder.mPrefab;
		UIWidget widget = prefab.GetComponent<UIWidget>();
		float height = (widget != null ? widget.height : 0f) + this.mBuilder.mItemMarginBotton;
		// With 10 items, startIdx 4 and maxNum 3, the rows are items 4 to 6. With maxNum 10, the
		// end is clamped to 10.
		int end = (maxNum > dObjs.Length - startIdx) ? dObjs.Length : startIdx + maxNum;
		for (int i = startIdx; i < end; i++)
		{
			GameObject go = (GameObject)Object.Instantiate(prefab);
			go.name = prefab.name + (i - startIdx);
			go.transform.parent = root;
			go.SetActive(true);
			// Each row sits one prefab height plus margin below the previous one; height 100 and
			// margin 10 give y 0, -110, -220.
			IsvViewObj vObj = this.mBuilder.mConstructorCb(go.transform, 0f, -height * (i - startIdx));
			if (setupCb != null)
			{
				setupCb(root, vObj, this.mBuilder.mScrollView);
			}
			vObj.SetData(dObjs[i], false);
			this.mViewObjs.Add(vObj);
			this.mRows.Add(go);
		}
		this.mBuilder.mScrollView.ResetPosition();
	}

	public void Activate(bool immediate, int focusIdx)
	{
		this.mIsActive = true;
		this.mAlphaTo = 1f;
		if (immediate)
		{
			this.mAlpha = 1f;
		}
	}

	public void Deactivate(bool immediate)
	{
		this.mAlphaTo = 0f;
		if (immediate)
		{
			this.mAlpha = 0f;
			this.mIsActive = false;
		}
	}

	public void Step()
	{
		if (this.mAlpha == this.mAlphaTo)
		{
			return;
		}
		// Alpha moves by deltaTime/0.2 per frame, so a full fade takes 0.2 s. isActive turns false
		// only when alpha reaches 0.
		this.mAlpha = Mathf.MoveTowards(this.mAlpha, this.mAlphaTo, Time.deltaTime / FADE_TIME);
		if (this.mAlpha == 0f)
		{
			this.mIsActive = false;
		}
	}

	private void Clear()
	{
		for (int i = 0; i < this.mViewObjs.Count; i++)
		{
			this.mViewObjs[i].Uninit();
			Object.Destroy(this.mRows[i]);
		}
		this.mViewObjs.Clear();
		this.mRows.Clear();
	}
}
