using UnityEngine;
using ARPG.Action;

/// <summary>
/// 敵
/// </summary>
public class ActionEnemy : MonoBehaviour
{
	/// <summary>狙うプレイヤーの選び方</summary>
	public enum TargetPlayerType
	{
		Far,
		Near,
		HighPow,
		LowPow,
		HighHP,
		LowHP,
		Confuse,
		Random,
		BulletNormal,
	}

	/// <summary>拡張パラメータ（高度、魔法感知など）</summary>
	public EnemyParamList m_paramList = new EnemyParamList();
}
