public partial class ActionPlayer
{
	/// <summary>
	/// 開発用パラメータ
	/// </summary>
	public class DevParam
	{
		/// <summary>強化状態の上限（倍率）</summary>
		public class StatusUpLimit
		{
			public float patk;
			public float matk;
			public float pdef;
			public float mdef;
			public float skill;
			public float critical;
			public float atksp;
			public float stiff_rate;
		}
	}
}
