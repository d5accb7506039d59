/*
 * Fades a UIWidget's alpha between two values, driven by an eased value from 0 to 1. The
 * constructors set the start alpha, Activate and Deactivate aim the ease at 1 or 0, and Step,
 * called repeatedly, applies it and fires the shown or hidden callback at an end.
 */
using UnityEngine;

public class ProceduralTweenAlpha
{
	CustomEase.EaseVal mEv;
	float	mFrom;
	float mDiff;
	UIWidget mWgt;
	
	public delegate	void	PtpDlg();
	
	public	ProceduralTweenAlpha(TweenAlpha tp)
	{
		mWgt = tp.transform.GetComponent<UIWidget>();
		mFrom = tp.from;
		mDiff = tp.to - mFrom;
		mEv = new CustomEase.EaseVal(0);
		mWgt.alpha = mFrom;
	}
	public	ProceduralTweenAlpha(float from,float to,UIWidget wgt)
	{
		mWgt = wgt;
		mFrom = from;
		mDiff = to - mFrom;
		mEv = new CustomEase.EaseVal(0);
		mWgt.alpha = mFrom;
	}
	
	public	void	Activate()
	{
		mEv.To(1.0f,0.3f);
	}
	public	void	Deactivate()
	{
		mEv.To(0,0.3f);
	}
	
	public	void	Step(PtpDlg shownCb,PtpDlg hiddenCb)
	{
		if( mEv.Step() )
		{
			float v = mEv.Get();
			// For example, from 0.2 to 1 at v 0.5 gives 0.2 + 0.8 * 0.5 = 0.6.
			mWgt.alpha = mFrom + mDiff*v;
			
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
		}
	}
}
