/*
 * Default skill-choice rule that never picks a skill; subclasses receive the player, the slot
 * index and the skill's range, and override Select.
 */
namespace ARPG.Action
{
	/// <summary>
	/// CPU が使うスキルの選び方の基本
	/// </summary>
	public class SkillBase
	{
		protected ActionPlayer player;
		protected int id;
		/// <summary>判定距離</summary>
		protected float dist;
		protected ActionMain main;

		public SkillBase(ActionPlayer p, int i, MagicParam d)
		{
			player = p;
			id = i;
			dist = d.range;
		}

		/// <summary>使うならスキル id、使わないなら -1</summary>
		public virtual int Select()
		{
			return -1;
		}
	}
}
