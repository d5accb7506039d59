/*
 * Moves a Transform's local position between two points, driven by an eased value from 0 to 1. The
 * constructors place it at the start point, Activate and Deactivate aim the ease at 1 or 0 over a
 * given time, and Step, called repeatedly, applies it and fires the callback at each end.
 */
using UnityEngine;

public class ProceduralTweenPos
{
	CustomEase.EaseVal mEv;
	Vector3	mFrom;
	Vector3 mDiff;
	Transform mTran;
	
	public delegate	void	PtpDlg();
	
	public	ProceduralTweenPos(TweenPosition tp)
	{
		mTran = tp.transform;
		mFrom = tp.from;
		mDiff = tp.to - mFrom;
		// Disabling the TweenPosition stops it moving the transform itself, leaving Step as the
		// only driver.
		tp.enabled = false;
		mEv = new CustomEase.EaseVal(0);
		mTran.localPosition = mFrom;
	}
	public	ProceduralTweenPos(Vector3 from,Vector3 to,Transform tran)
	{
		mTran = tran;
		mFrom = from;
		mDiff = to - mFrom;
		mEv = new CustomEase.EaseVal(0);
		mTran.localPosition = mFrom;
	}
	
	public	Transform	tran{ get{ return mTran;} }
	public	void	Activate(float timeTaking = 0.3f)
	{
		if( mEv.Get() == 0 )
		{
			// A value of exactly 0 is set just above zero before easing toward 1.
			mEv.Init(0.001f);
		}
		mEv.To(1.0f,timeTaking);
	}
	public	void	Deactivate(float timeTaking = 0.3f)
	{
		mEv.To(0,timeTaking);
	}
	
	public	bool	Step(PtpDlg shownCb,PtpDlg hiddenCb)
	{
		if( mEv.Step() )
		{
			float v = mEv.Get();
			mTran.localPosition = mFrom + mDiff*v;
			
			if( v == 1 )
			{
				if( shownCb != null )
				{
					shownCb();
				}
			}
			else if( v == 0 )
			{
				if( hiddenCb != null )
				{
					hiddenCb();
				}
			}
			// True means the position was updated on this call.
			return	true;
		}
		return	false;
	}
	
	public CustomEase.EaseVal ev{ get{ return mEv; } }
	public float ratio{ get{ return mEv.Get(); } }
}
