/*
 * Base class for one row view in an InfiniteScrollView; it places the row's Transform at (x, y, 0)
 * in local space, and subclasses override SetData and Uninit.
 */
using UnityEngine;

// InfiniteScrollView の1行分の表示. プレハブから作った行(mTran)にデータを出す.
public class IsvViewObj
{
	protected Transform mTran;

	public IsvViewObj(Transform tran, float x, float y)
	{
		this.mTran = tran;
		this.mTran.localPosition = new Vector3(x, y, 0f);
	}

	public virtual void SetData(IsvDataObj dObj, bool selectedObjOnly = false)
	{
	}

	public virtual void Uninit()
	{
	}
}
