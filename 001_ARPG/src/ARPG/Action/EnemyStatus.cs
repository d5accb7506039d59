/*
 * Tracks one status ailment per enemy. EnemyStatus wraps a single ParamDown, which holds the
 * current ailment and its stat multipliers, and advances it each update from ActionMain's realtime
 * clock. Applying an ailment first clears the previous one, so the reset callback receives the old
 * status. The new values are then stored, and the scaled duration and an effect index go to the
 * inherited set(t, sub).
 */
using UnityEngine;
using ARPG.Action.Define;

namespace ARPG.Action
{
	public class EnemyStatus
	{
		public class Parameter
		{
			public StatusTrouble status;
			public float rate;
			public float time;
			public float data;

			public Parameter(StatusTrouble st, float r, float t, float d)
			{
				status = st;
				rate = r;
				time = t;
				data = d;
			}

			public Parameter(MagicParam p)
			{
				status = (StatusTrouble)p.status;
				// st_rate is a percentage, so 30 becomes a 0.3 chance.
				rate = p.st_rate * 0.01f;
				time = p.st_time;
				data = p.st_data;
			}
		}

		private ParamDown down;

		public EnemyStatus(Transform p, ParamDown.ResetCallback c, int[] effects)
		{
			down = new ParamDown(p, c, effects);
			reset();
		}

		public void update()
		{
			float t = ActionMain.Time_realtimeSinceStartup;
			down.update(t);
		}

		public void reset()
		{
			down.reset();
		}

		/// <summary>
		/// Rolls the chance p.rate times r against Random.value. For example, rate 0.3 and r 0.5
		/// apply the ailment 15% of the time. t scales the duration, and the result is true only
		/// when the ailment was applied.
		/// </summary>
		public bool set(Parameter p, float r, float t)
		{
			// ダウン中は状態異常にならない
			if(p.status == StatusTrouble.E_Down) return false;
			// 確率で判断
			if(UnityEngine.Random.value > (p.rate*r)) return false;
			down.set(p, t);
			
			return true;
		}

		public void set(StatusTrouble s, float t, float d)
		{
			// Applies the ailment without a roll, with the duration scale left at its default of
			// 1.
			down.set(new Parameter(s, 1, t, d));
		}

		public ParamDown Down { get { return down; } }

		public class ParamDown : StatusParameter
		{
			public delegate void ResetCallback(StatusTrouble st);
			private StatusTrouble status = StatusTrouble.None;
			private float poison;
			private bool stiff;
			private float patk;
			private float pdef;
			private float matk;
			private float mdef;

			private ResetCallback callback;

			private int eff_poison = 0;
			private int eff_stiff = 0;
			private int eff_other = 0;

			public ParamDown(Transform p, ResetCallback c, int[] effects) : base(p)
			{
				callback = c;
				// effects needs at least three entries, in the order poison, stiff, then all other
				// ailments.
				eff_poison = effects[0];
				eff_stiff = effects[1];
				eff_other = effects[2];
			}

			public float Poison { get { return poison; } }
			public bool Stiff { get { return stiff; } }
			public float PAtk { get { return patk; } }
			public float PDef { get { return pdef; } }
			public float MAtk { get { return matk; } }
			public float MDef { get { return mdef; } }
			public StatusTrouble Status { get { return status; } }

			public override void reset()
			{
				base.reset();
				// The old status is kept so the callback fires only when an ailment was actually
				// cleared.
				StatusTrouble st = status;
				status = StatusTrouble.None;
				poison = 0;
				stiff = false;
				// A multiplier of 1 leaves the stat unchanged.
				patk = pdef = matk = mdef = 1;

				// ステータス変更
				if(st != StatusTrouble.None){
					callback(st);
				}
			}

			public void set(Parameter p, float et=1)
			{
				// Only one ailment is held at a time, so the previous one is cleared first.
				reset();

				StatusTrouble st = p.status;
				// For example, time 10 with et 1.5 lasts 15.
				float t = p.time * et;
				float data = p.data;
				// Every ailment except poison and stiff uses the shared effect index.
				int sub = eff_other;
				switch(st)
				{
				case StatusTrouble.Poison:
					poison = data;
					sub = eff_poison;
					break;
				case StatusTrouble.Stiff:
					stiff = true;
					sub = eff_stiff;
					break;
				case StatusTrouble.E_PhisicalAttack:
					patk = data;
					break;
				case StatusTrouble.E_PhisicalDefence:
					pdef = data;
					break;
				case StatusTrouble.E_MagicalAttack:
					matk = data;
					break;
				case StatusTrouble.E_MagicalDefence:
					mdef = data;
					break;
				default:
					break;
				}

				status = st;

				set(t, sub);
			}
		}
	}
}
