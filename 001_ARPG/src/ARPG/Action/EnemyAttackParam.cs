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

		public EffectData[] m_effect = new EffectData[(int)EffectType.BULLET_EXP + 1];

		public EffectData effect(EffectType t)
		{
			return m_effect[(int)t];
		}
	}
}
