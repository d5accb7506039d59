/*
 * Gives each buff kind an explicit number rather than relying on declaration order; 18 and 19 have
 * no name, so the values are not contiguous.
 */
namespace ARPG.Action.Define
{
	/// <summary>強化状態（PlayerStatus.ParamUp は 22 枠をこの値で引く。13,14,20,21 は recalc が番号で読む）</summary>
	public enum StatusUp
	{
		None = 0,
		NoDamage = 1,
		All = 2,
		Skill = 3,
		Critical = 4,
		AttackSpeed = 5,
		StiffAttack = 6,
		HpRecoverAttack = 7,
		PhisicalAttack = 8,
		PhisicalDefence = 9,
		MagicalAttack = 10,
		MagicalDefence = 11,
		Item = 12,
		Attack = 13,
		Defence = 14,
		TroubleCancel = 15,
		Soul = 16,
		Expansion = 17,
		ChargeOn = 20,
		SuperArmor = 21,
	}
}
