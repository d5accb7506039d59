/*
 * Copies an enemy attack row's bullet motion values and turns its effect ids into effect table
 * entries, indexed by EffectType.
 */
namespace ARPG.Action
{
	/// <summary>
	/// 敵攻撃パラメータ（SSvEnemyAttack の弾の項目とエフェクト）
	/// </summary>
	public class EnemyAttackParam
	{
		/// <summary>エフェクトの種類（SSvEnemyAttack.__effect の並び）</summary>
		public enum EffectType
		{
			BULLET = 0,
			MAIN,
			PRE,
			POST,
			BULLET_EXP,
		}

		public class EffectData
		{
			public EffectParam effect;
			public string origin;
			public float delay;
		}

		public float b_speed;
		public float b_homing;
		public float b_vy;
		public float b_ay;

		/// <summary>
		/// The array is sized to the last EffectType plus one, so every EffectType value is a valid
		/// index. A slot stays null when the row has no effect there or when its id is not in the
		/// effect table.
		/// </summary>
		public EffectData[] m_effect = new EffectData[(int)EffectType.BULLET_EXP + 1];

		/// <summary>敵の攻撃表の1行から（エフェクトは表にあるものだけ）</summary>
		public EnemyAttackParam(SSvEnemyAttack a)
		{
			b_speed = a.b_speed;
			b_homing = a.b_homing;
			b_vy = a.b_vy;
			b_ay = a.b_ay;
			for (int i = 0; a.__effect != null && i < a.__effect.Length && i < m_effect.Length; ++i)
			{
				EffectParam ep = DataManager.get().getEffectParam(a.__effect[i].__e);
				if (ep != null)
				{
					m_effect[i] = new EffectData();
					m_effect[i].effect = ep;
					m_effect[i].origin = a.__effect[i].origin;
					m_effect[i].delay = a.__effect[i].delay;
				}
			}
		}

		public EffectData effect(EffectType t)
		{
			return m_effect[(int)t];
		}
	}
}
