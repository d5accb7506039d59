/*
 * Holds a float that eases from a start value to a target over a duration, driven by Step once per
 * frame with Time.deltaTime. To and FromTo start a move with the given curve or the default
 * QuadOut. Init and Set stop the value where it is, and the pause field delays the start of a
 * move.
 */
using UnityEngine;

namespace CustomEase
{
	/// <summary>
	/// 毎フレーム Step() で目標値へイージングする値.
	/// </summary>
	public class EaseVal
	{
		public delegate float EaseEq(float t);

		private float mVal;
		private float mFrom;
		private float mTo;
		private float mTime;
		private float mDuration;
		private bool mMoving;
		private EaseEq mEq;
		private EaseEq mDefaultEq = EaseFunc.QuadOut;

		/// <summary>動き出すまでの待ち時間(秒).</summary>
		public float pause;

		public EaseVal() : this(0f, null)
		{
		}

		public EaseVal(float val) : this(val, null)
		{
		}

		public EaseVal(float val, EaseEq eq)
		{
			if (eq != null)
			{
				mDefaultEq = eq;
			}
			Init(val);
		}

		public void SetEaseEquation(EaseEq eq)
		{
			mDefaultEq = eq;
		}

		/// <summary>値を置いて止める.</summary>
		public void Init(float val)
		{
			mVal = mFrom = mTo = val;
			mTime = mDuration = 0f;
			mMoving = false;
			pause = 0f;
		}

		public void Set(float val)
		{
			Init(val);
		}

		public float Get()
		{
			return mVal;
		}

		public float GetTo()
		{
			return mTo;
		}

		public void To(float to, float duration)
		{
			To(to, duration, null);
		}

		/// <summary>今の値から to へ duration 秒で動かす.</summary>
		public void To(float to, float duration, EaseEq eq)
		{
			FromTo(mVal, to, duration, eq);
		}

		public void FromTo(float from, float to, float duration)
		{
			FromTo(from, to, duration, null);
		}

		public void FromTo(float from, float to, float duration, EaseEq eq)
		{
			mVal = mFrom = from;
			mTo = to;
			mTime = 0f;
			mDuration = duration;
			mEq = eq != null ? eq : mDefaultEq;
			mMoving = true;
		}

		/// <summary>1フレーム進める. 値が動いたら(目標に着いたフレームも) true.</summary>
		public bool Step()
		{
			if (!mMoving)
			{
				return false;
			}
			if (pause > 0f)
			{
				pause -= Time.deltaTime;
				return false;
			}
			// After 0.5 s of a 0-to-10 move over 1 s with QuadOut, the value is 10*0.75=7.5. Once
			// time reaches the duration, including a zero duration, the value snaps to the target.
			mTime += Time.deltaTime;
			if (mTime >= mDuration)
			{
				mVal = mTo;
				mMoving = false;
			}
			else
			{
				mVal = mFrom + (mTo - mFrom) * mEq(mTime / mDuration);
			}
			return true;
		}

		/// <summary>今の動きの進み具合 (0..1). 値の増える向きに測る.</summary>
		public float GetDirectionalProgress()
		{
			if (mTo == mFrom)
			{
				return 1f;
			}
			float p = (mVal - mFrom) / (mTo - mFrom);
			// For a 10-to-0 move at 7.5, p=0.25, so the result is 0.75.
			return mTo > mFrom ? p : 1f - p;
		}
	}
}
