/*
 * Scales a window's local X and/or Y along an ease value; callers run ScaleTo, then Step every
 * frame until it returns false, and the end callback fires once on arrival.
 */
using UnityEngine;

/// <summary>
/// 戦闘結果画面
/// </summary>
public class ResultStatusMain : MonoBhvEx
{
	/// <summary>
	/// ウィンドウを拡大縮小して出し入れする.
	/// </summary>
	public class AnimScale
	{
		Transform mTran;
		bool mScaleX;
		bool mScaleY;
		CustomEase.EaseVal mEv;
		RequestManager.RequestCb mEndCb;

		public AnimScale(Transform tran, bool scaleX, bool scaleY, float startScale)
		{
			mTran = tran;
			mScaleX = scaleX;
			mScaleY = scaleY;
			mEv = new CustomEase.EaseVal(startScale);
			Apply();
		}

		public void ScaleTo(float to, float duration, RequestManager.RequestCb endCb = null)
		{
			mEndCb = endCb;
			mEv.To(to, duration);
		}

		// 動いている間 true. 着いたフレームに終了コールバックを呼ぶ.
		public bool Step()
		{
			if (!mEv.Step())
			{
				return false;
			}
			Apply();
			if (mEv.Get() == mEv.GetTo() && mEndCb != null)
			{
				RequestManager.RequestCb cb = mEndCb;
				// Cleared before the call, so a ScaleTo made inside the callback keeps its new
				// callback.
				mEndCb = null;
				cb();
			}
			return true;
		}

		void Apply()
		{
			Vector3 s = mTran.localScale;
			if (mScaleX)
			{
				s.x = mEv.Get();
			}
			if (mScaleY)
			{
				s.y = mEv.Get();
			}
			mTran.localScale = s;
		}
	}
}
