/*
 * Tracks one timed status on a character: an end time on the ActionMain clock and an effect object
 * parented to the character. set starts or restarts the status. update must be called with the
 * current time so that it expires. reset clears both the end time and the effect.
 */
using UnityEngine;

namespace ARPG.Action
{
	/// <summary>
	/// 状態（強化・状態異常）の共通部分：終了時刻とキャラに付けるエフェクト
	/// </summary>
	public class StatusParameter
	{
		private Transform parent;
		private GameObject effect;
		private bool active = true;
		private float end_time = -1;

		public StatusParameter(Transform p)
		{
			parent = p;
		}

		public void setParent(Transform p)
		{
			parent = p;
			if (effect != null)
			{
				effect.transform.parent = p;
			}
		}

		public virtual void reset()
		{
			end_time = -1;
			if (effect != null)
			{
				Object.Destroy(effect);
				effect = null;
			}
		}

		public virtual void update(float t)
		{
			if (end_time >= 0 && t > end_time)
			{
				reset();
			}
		}

		/// <summary>t 秒間、エフェクト e を付ける</summary>
		public void set(float t, int e)
		{
			end_time = ActionMain.Time_realtimeSinceStartup + t;
			if (effect != null)
			{
				Object.Destroy(effect);
				effect = null;
			}
			Vector3 pos = parent != null ? parent.position : Vector3.zero;
			DataManager.get().PlayEffect(e, parent, pos, Quaternion.identity, delegate(GameObject o, GameObject p)
			{
				effect = o;
				// The effect arrives through the callback, so any visibility set by activateEffect
				// before the effect existed is applied here.
				o.SetActive(active);
			}, false);
		}

		public void activateEffect(bool flg)
		{
			active = flg;
			if (effect != null)
			{
				effect.SetActive(flg);
			}
		}
	}
}
