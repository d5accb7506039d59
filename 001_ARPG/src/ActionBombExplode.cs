/*
 * When the blast object starts, it hits every living enemy within the skill's range once, setting
 * the hit direction from the blast centre to each enemy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 爆発する弾（魔法 type 3）の爆風：範囲内の敵に攻撃データを当てる
/// </summary>
public class ActionBombExplode : MonoBehaviour
{
	ActionPlayer.AttackData data;

	public void set(ActionPlayer.AttackData d)
	{
		data = d;
	}

	void Start()
	{
		ActionMain main = ActionMain.getInstance();
		if (main == null || data == null)
		{
			return;
		}
		float range = data.skill.range;
		// The loop runs over a copy, so an enemy leaving the shared list during get_damaged
		// doesn't break the iteration.
		List<ActionEnemy> list = new List<ActionEnemy>(main.getEnemies(-1));
		foreach (ActionEnemy e in list)
		{
			if (e.isAlive() && Vector3.Distance(transform.position, e.transform.position) < range)
			{
				data.vec = (e.transform.position - transform.position).normalized;
				e.get_damaged(data);
			}
		}
	}
}
