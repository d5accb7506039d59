/*
 * Lists the status ailments in one enum, so values 0 to 5 map directly from an enemy attack's
 * status number.
 */
namespace ARPG.Action.Define
{
	/// <summary>状態異常（0〜5 は敵攻撃の status と同じ並び：なし,毒,麻痺,虚弱,怒り,混乱）</summary>
	public enum StatusTrouble
	{
		None = 0,
		Poison,
		Stiff,
		P_Weak,
		P_Angry,
		P_Confuse,
		Stiff2,
		Stiff3,
		StiffFire,
		StiffWater,
		StiffWind,
		StiffDark,
		StiffHoly,
		E_Down,
		E_PhisicalAttack,
		E_PhisicalDefence,
		E_MagicalAttack,
		E_MagicalDefence,
	}
}
