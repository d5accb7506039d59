/*
 * Builds one skill-choosing object per slot from the skill table and, on each call, returns the
 * first slot whose object wants to act. The constructor looks up each id's MagicParam through
 * DataManager and picks a subclass by magic type. Select walks the slots in order, skipping empty
 * slots and slots the player reports as not ready.
 */
namespace ARPG.Action
{
	/// <summary>
	/// CPU が使うスキルを選ぶ（スキルの種類ごとの選び方）
	/// </summary>
	public class CpuSkillSelector
	{
		ActionPlayer player;
		SkillBase[] skills;

		/// <summary>ids はスキル（0,1）とソウル（2）の ID</summary>
		public CpuSkillSelector(ActionPlayer p, int[] ids)
		{
			player = p;
			DataManager dtm = DataManager.get();
			skills = new SkillBase[ids.Length];
			for (int i = 0; i < ids.Length; ++i)
			{
				MagicParam mp = dtm.Magic(ids[i]);
				if (mp == null)
				{
					// An id missing from the skill table leaves its slot null, and Select skips
					// that slot.
					continue;
				}
				Define.MagicType t = (Define.MagicType)mp.type;
				if (t == Define.MagicType.HpRecover1 || t == Define.MagicType.ArcHeal)
				{
					skills[i] = new SkillHpRecover1(p, i, mp);
				}
				else if (t == Define.MagicType.HpRecover2)
				{
					skills[i] = new SkillHpRecover2(p, i, mp);
				}
				else if (t == Define.MagicType.StiffRecover || t == Define.MagicType.PoisonRecover || t == Define.MagicType.Fine)
				{
					skills[i] = new SkillTroubleCancel(p, i, mp);
				}
				else if ((1000 < mp.type && mp.type < 2000) || (8 <= mp.type && mp.type <= 11))
				{
					skills[i] = new SkillBasePlayer(p, i, mp);
				}
				else
				{
					skills[i] = new SkillNormal(p, i, mp);
				}
			}
		}

		/// <summary>使えるスキルのうち最初に条件が合うもの（ボタン番号、なければ -1）</summary>
		public int Select()
		{
			for (int i = 0; i < skills.Length; ++i)
			{
				if (skills[i] == null || !player.cpuSkillReady(i))
				{
					continue;
				}
				int r = skills[i].Select();
				if (r >= 0)
				{
					return r;
				}
			}
			return -1;
		}
	}
}
