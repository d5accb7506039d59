/*
 * Picks this skill when any player on the current stage passes a condition and is strictly closer
 * than the range to the caster; subclasses narrow the condition.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ARPG.Action {
    class SkillBasePlayer : SkillBase {
	    public SkillBasePlayer(ActionPlayer p, int i, MagicParam d) : base(p, i, d) {}
		protected virtual bool cond(ActionPlayer p)
		{
			return (p != null);
		}
		/// <summary>
		/// Stops at the first qualifying player and returns this skill's id; -1 means none
		/// qualified, including when the list is empty.
		/// </summary>
		public override int Select() {
			Vector3 pos = player.transform.position;
			main = ActionMain.getInstance();
			List<ActionPlayer> players = main.getPlayers(main.getStage());
			int cnt = players.Count;
			for (int i=0; i<cnt; i++) {
				ActionPlayer p = players[i];
				if(cond(p)){
					float dist1 = Vector3.Distance(pos, p.transform.position);
					if(dist1 < dist){
						return id;
					}
				}
			}
			return -1;
		}
	}

    class SkillHpRecover1 : SkillBasePlayer {
        public SkillHpRecover1(ActionPlayer p, int i, MagicParam d) : base(p, i, d) { }
		protected override bool cond(ActionPlayer p) 
		{
			// Below half health only: a rate of 0.4 qualifies, 0.5 does not.
			return p != null && p.getHpRate() < 0.5f;
		}
	}

	class SkillTroubleCancel : SkillBasePlayer {
        public SkillTroubleCancel(ActionPlayer p, int i, MagicParam d) : base(p, i, d) { }
        protected override bool cond(ActionPlayer p)
        {
            // Any Down trouble status other than None qualifies.
            return p != null && p.getStatus().Down.Status != ARPG.Action.Define.StatusTrouble.None;
        }
    }
}
