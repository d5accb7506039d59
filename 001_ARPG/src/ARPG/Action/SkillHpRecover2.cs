/*
 * Picks this skill only while the player's hp rate is under 0.5, else returns -1.
 */
using UnityEngine;

namespace ARPG.Action {
    class SkillHpRecover2 : SkillBase {
        public SkillHpRecover2(ActionPlayer p, int i, MagicParam d) : base(p, i, d) { }

        public override int Select() {
            return (player.getHpRate() < 0.5f) ? id : -1;
        }
    }
}
