namespace ARPG.Action
{
	/// <summary>
	/// エフェクトパラメータ（SSvEffectParam の項目）と拡張パラメータ
	/// </summary>
	public class EffectParam
	{
		/// <summary>
		/// Plain data holder. se_id starts at -1 and every other field at its type default.
		/// </summary>
		public int id;
		public string file;
		/// <summary>持続時間</summary>
		public float time;
		/// <summary>SE再生id</summary>
		public int se_id = -1;
		/// <summary>SE再生delay</summary>
		public float se_delay;
		/// <summary>拡張用</summary>
		public string script;
		/// <summary>拡張パラメータ（なければ null）</summary>
		public EnemyParamList m_paramList;
	}
}
