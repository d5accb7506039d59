/*
 * Plain data record for one skill, with public fields and no behaviour. WaitSkill reads mp as its
 * first charge maximum, and MagicEffect.Play reads effect, range and angle to play the effect and
 * pick which enemies it hits.
 */
namespace ARPG.Action
{
	/// <summary>
	/// スキル（魔法）パラメータ。SSvSkill の項目（recast は mp）
	/// </summary>
	public class MagicParam
	{
		public int id;
		/// <summary>スキル対象（Define.MagicType）</summary>
		public int type;
		/// <summary>攻撃ID</summary>
		public int attack;
		/// <summary>再使用時間</summary>
		public int mp;
		public float angle;
		public float range;
		public float offset;
		public float data;
		public float data2;
		public float data3;
		public int power;
		public int attr;
		/// <summary>発動状態（Define.StatusTrouble）</summary>
		public int status;
		public float st_rate;
		public float st_time;
		public float st_data;
		public float delay;
		public int effect;
		public int effect2;
		public int effect3;
	}
}
