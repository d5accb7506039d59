/*
 * Picks this skill when any enemy from getEnemies(-1) stands nearer the player than dist, else
 * returns -1.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ARPG.Action {
    class SkillNormal : SkillBase {
	    public SkillNormal(ActionPlayer p, int i, MagicParam d) : base(p, i, d) {}

		public override int Select() {
			Vector3 pos = player.transform.position;
			main = ActionMain.getInstance();
			List<ActionEnemy> enemies = main.getEnemies(-1);
			int cnt = enemies.Count;
			for (int i=0; i<cnt; i++) {
				ActionEnemy e = enemies[i];
				float dist1 = Vector3.Distance(pos, e.transform.position);
				// Strict comparison: an enemy exactly at dist doesn't qualify.
				if(dist1 < dist){
					return id;
				}
			}
			return -1;
		}
	}
}
