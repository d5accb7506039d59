/*
 * Eases a transform's local position through three points, each axis on its own EaseVal: Activate
 * moves from begin to mid, Deactivate moves on to end, and Step must run every frame to apply the
 * values and fire callbacks.
 */
using UnityEngine;

public class ProceduralTweenPos3Pts
{
	CustomEase.EaseVal mEvX;
	CustomEase.EaseVal mEvY;
	CustomEase.EaseVal mEvZ;
	Vector3	mBegin;
	Vector3 mTo;
	Vector3 mEnd;
	Transform mTran;
	
	public delegate	void	PtpDlg();
	
	public	ProceduralTweenPos3Pts(Vector3 begin,Vector3 mid,Vector3 end,Transform tran)
	{
		mTran = tran;
		mBegin = begin;
		mTo = mid;
		mEnd = end;
		mEvX = new CustomEase.EaseVal(begin.x);
		mEvY = new CustomEase.EaseVal(begin.y);
		mEvZ = new CustomEase.EaseVal(begin.z);
		mTran.localPosition = mBegin;
	}
	
	public	Transform	tran{ get{ return mTran;} }
	public	void	Activate(float timeTaking = 0.3f)
	{
		// FromTo restarts each axis at begin, so activating partway through snaps back rather than
		// continuing.
		mEvX.FromTo(mBegin.x,mTo.x,timeTaking,CustomEase.EaseFunc.QuadOut);
		mEvY.FromTo(mBegin.y,mTo.y,timeTaking,CustomEase.EaseFunc.QuadOut);
		mEvZ.FromTo(mBegin.z,mTo.z,timeTaking,CustomEase.EaseFunc.QuadOut);
		mTran.localPosition = mBegin;
	}
	public	void	Deactivate(float timeTaking = 0.3f)
	{
		// To continues from the current eased value, so hiding can start before showing finishes.
		mEvX.To(mEnd.x,timeTaking,CustomEase.EaseFunc.QuadIn);
		mEvY.To(mEnd.y,timeTaking,CustomEase.EaseFunc.QuadIn);
		mEvZ.To(mEnd.z,timeTaking,CustomEase.EaseFunc.QuadIn);
	}
	
	void	Reset()
	{
		mEvX.Init(mBegin.x);
		mEvY.Init(mBegin.y);
		mEvZ.Init(mBegin.z);
		mTran.localPosition = mBegin;
	}
	
	/// <summary>
	/// Returns true while any axis still changed this step.
	/// </summary>
	public	bool	Step(PtpDlg shownCb,PtpDlg hiddenCb)
	{
		bool stepX = mEvX.Step();
		bool stepY = mEvY.Step();
		bool stepZ = mEvZ.Step();
		if( stepX || stepY || stepZ )
		{
			Vector3 p = new Vector3(mEvX.Get(),mEvY.Get(),mEvZ.Get());
			mTran.localPosition = p;
			
			// Unity's Vector3 equality is approximate, so landing near mid counts.
			if( p == mTo )
			{
				if( shownCb != null )
				{
					shownCb();
				}
			}
			else if( p == mEnd )
			{
				// Snaps back to begin before hiddenCb runs.
				Reset();
				if( hiddenCb != null )
				{
					hiddenCb();
				}
			}
			return	true;
		}
		return	false;
	}
}
