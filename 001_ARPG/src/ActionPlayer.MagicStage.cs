/*
 * Casts magic and skills for a player, spreads the result over Photon RPCs, and handles stage
 * warps, clearing, results, the meeting room and position sync. useMagic checks the cast, spends
 * button cooldowns or the soul gauge, picks a target (lock-on or nearest enemy in the area) and
 * applies buffs, heals or status effects. It then calls magic_effect locally and sends it to
 * others, and magic_effect2 starts the play_magic_effect and magic_anim coroutines that spawn
 * bullets, deal area damage or play visuals. Most networked actions follow one pattern: run the
 * RPC method locally, then send the same RPC to the other clients.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ActionPlayer : Photon.MonoBehaviour
{
	/// <summary>
	/// Returns false for id 0, while damaged, for an unknown id, when the button's attack-state
	/// gate fails, or for an unmatched self buff. btn -1 is a cast with no button, 0 and 1 are
	/// skill slots, 2 is the soul button; remote copies receive -2.
	/// </summary>
	public bool useMagic(int magic_id, int btn = -1, int combo = 0)
	{
		if (magic_id == 0)
		{
			return false;
		}
		Dorbetor.Log.d(string.Format("useMagic[{0}]", magic_id));
		if (this.damaged)
		{
			return false;
		}
		ARPG.Action.MagicParam magicParam = this.dtm.Magic(magic_id);
		if (magicParam == null)
		{
			Dorbetor.Log.e(string.Format("MagicID {0} is not Exist!", magic_id));
			return false;
		}
		// A normal attack in progress is cancelled first so the cast can take over from it.
		if (btn >= 0)
		{
			if (this.attacking == ActionPlayer.Attacking.Normal)
			{
				this.attack_cancel = true;
				this.attack_end(false);
			}
			if (btn < 2)
			{
				// Skill slots are refused once the state is already above Normal; this relies on
				// the Attacking enum's order.
				if (this.attacking > ActionPlayer.Attacking.Normal)
				{
					return false;
				}
				// Starts this slot's wait from the magic's mp value and the player's skill-up
				// rate.
				this.waitSkill[btn].start((float)magicParam.mp, this.pstatus.Up.Skill, false);
				if (this.game != null && this.isMyPlayer())
				{
					this.game.getApolloData().mSkillCount[btn]++;
				}
				if (this.isMyPlayer())
				{
					this.act2d.setSkillValue(btn, 0f);
					if (btn < 2)
					{
						ARPG.Action.PlayerSE.PlayActionVoice("skill", 4, 100);
					}
				}
			}
			else if (btn == 2)
			{
				// The soul button is still allowed during a Skill state, but not in any later
				// state.
				if (this.attacking > ActionPlayer.Attacking.Skill)
				{
					return false;
				}
				// The RPC below goes to Others only, so a CPU player also runs the soul effect
				// here.
				if (this.is_cpu)
				{
					this.soulEffectRPC();
				}
				this.rpc.RPC("soulEffectRPC", PhotonTargets.Others, new object[0]);
				this.dtm.PlayEffect(179, this.model.transform, default(Vector3), default(Quaternion), null, true);
				// A soul cast spends the whole SP gauge.
				this.setSP(0, true);
				if (this.game != null && this.isMyPlayer())
				{
					this.game.getApolloData().mSoulCount++;
				}
				if (this.isMyPlayer())
				{
					this.game.sendAutoWord(ActionMain.AutoWord.ID.Fortis);
				}
			}
		}
		if (btn == 2)
		{
			// The soul cast sets no_damage to 3, the same timer field that warp2 sets to its fade
			// time.
			this.no_damage = 3f;
		}
		// Each cast gets a new attack id.
		this.attack_unique_id++;
		GameObject gameObject = this.acam.lockonEnemy;
		Vector3 position = base.transform.position;
		Vector3 v = global::Utility.rotateVector(Vector3.forward, base.transform.rotation);
		Vector3 vector = Vector3.zero;
		// For types up to 5 the lock-on target is always kept. For other types it must lie in the
		// magic's area: a rectangle when angle is negative, a sector otherwise. If it is outside,
		// the nearest-enemy search below runs instead.
		if (gameObject)
		{
			Vector3 position2 = gameObject.transform.position;
			bool flag;
			if (magicParam.type <= 5)
			{
				flag = true;
			}
			else if (magicParam.angle < 0f)
			{
				flag = this.checkRect(position2, magicParam.range, magicParam.angle);
			}
			else
			{
				flag = this.checkSector(position2, magicParam.range, magicParam.angle);
			}
			if (!flag)
			{
				gameObject = null;
			}
			else
			{
				vector = position2 - position;
			}
		}
		// Searches for the nearest valid enemy. The start distance is float.MaxValue, so the first
		// hit always wins. Note that angle 0 uses the rectangle test here, whereas the lock-on
		// check above uses the sector test for 0.
		if (gameObject == null)
		{
			Vector3 zero = Vector3.zero;
			float num = 3.40282347E+38f;
			if (magicParam.angle > 0f)
			{
				int count = this.enemies.Count;
				for (int i = 0; i < count; i++)
				{
					ActionEnemy actionEnemy = this.enemies[i];
					if (this.isValidEnemy(actionEnemy))
					{
						Vector3 position3 = actionEnemy.transform.position;
						if (this.checkSector(position3, magicParam.range, magicParam.angle))
						{
							float num2 = Vector3.Distance(position, position3);
							if (num2 < num)
							{
								gameObject = actionEnemy.gameObject;
								zero = position3;
								num = num2;
							}
						}
					}
				}
			}
			else
			{
				int count2 = this.enemies.Count;
				for (int j = 0; j < count2; j++)
				{
					ActionEnemy actionEnemy2 = this.enemies[j];
					if (this.isValidEnemy(actionEnemy2))
					{
						Vector3 position4 = actionEnemy2.transform.position;
						if (this.checkRect(position4, magicParam.range, magicParam.angle))
						{
							float num3 = Vector3.Distance(position, position4);
							if (num3 < num)
							{
								gameObject = actionEnemy2.gameObject;
								zero = position4;
								num = num3;
							}
						}
					}
				}
			}
			if (gameObject != null)
			{
				vector = zero - position;
			}
			else
			{
				// With no target, the aim point is offset units straight ahead, for example 5
				// units in front for offset 5.
				vector = v * magicParam.offset;
			}
		}
		// Defaults: effectType EnemyMulti; flag2 plays the cast animation, only for button casts;
		// num4 is the extra effect delay (-1 means none); flag3 restarts both skill waits; num5
		// carries the status value.
		ActionPlayer.EffectType effectType = ActionPlayer.EffectType.EnemyMulti;
		ARPG.Action.Define.MagicType magicType = (ARPG.Action.Define.MagicType)magicParam.type;
		bool flag2 = btn >= 0;
		float num4 = -1f;
		bool flag3 = false;
		float num5 = 0f;
		// Party effects cover types 1001 to 1999 and 8 to 11. ArcHeal heals players in range by
		// power plus the heal addon. Every other type maps to a StatusUp, and a type with no match
		// still calls setStatusAllPlayer with None.
		if ((1000 < magicParam.type && magicParam.type < 2000) || (8 <= (int)magicType && (int)magicType <= 11))
		{
			effectType = ActionPlayer.EffectType.PlayerMulti;
			if (magicType == ARPG.Action.Define.MagicType.ArcHeal)
			{
				int addonHeal = (int)this.dparam.getAddonHeal();
				int hp = magicParam.power + addonHeal;
				this.healPlayers(magicParam.range, hp);
			}
			else
			{
				ARPG.Action.Define.StatusUp x = ARPG.Action.Define.StatusUp.None;
				num5 = magicParam.data;
				float status_time = 0f;
				if (magicType == ARPG.Action.Define.MagicType.FinalPower)
				{
					x = ARPG.Action.Define.StatusUp.NoDamage;
				}
				else if (magicType == ARPG.Action.Define.MagicType.BigBang)
				{
					x = ARPG.Action.Define.StatusUp.All;
				}
				else if (magicType == ARPG.Action.Define.MagicType.CuspZone)
				{
					x = ARPG.Action.Define.StatusUp.Skill;
					flag3 = true;
				}
				else if (magicType == ARPG.Action.Define.MagicType.CriticalGong)
				{
					x = ARPG.Action.Define.StatusUp.Critical;
				}
				else if (magicType == ARPG.Action.Define.MagicType.GrassBreeze)
				{
					x = ARPG.Action.Define.StatusUp.AttackSpeed;
				}
				else if (magicType == ARPG.Action.Define.MagicType.ThunderFlower)
				{
					x = ARPG.Action.Define.StatusUp.StiffAttack;
					status_time = magicParam.st_time;
				}
				else if (magicType == ARPG.Action.Define.MagicType.Harvest)
				{
					x = ARPG.Action.Define.StatusUp.HpRecoverAttack;
				}
				else if (magicType == ARPG.Action.Define.MagicType.Destroy)
				{
					x = ARPG.Action.Define.StatusUp.PhisicalAttack;
				}
				else if (magicType == ARPG.Action.Define.MagicType.HyperBarrier)
				{
					x = ARPG.Action.Define.StatusUp.PhisicalDefence;
				}
				else if (magicType == ARPG.Action.Define.MagicType.MagicPollen)
				{
					x = ARPG.Action.Define.StatusUp.MagicalAttack;
				}
				else if (magicType == ARPG.Action.Define.MagicType.WallLeaves)
				{
					x = ARPG.Action.Define.StatusUp.MagicalDefence;
				}
				else if (magicType == ARPG.Action.Define.MagicType.Revival)
				{
					x = ARPG.Action.Define.StatusUp.Attack;
				}
				else if (magicType == ARPG.Action.Define.MagicType.Resistance)
				{
					x = ARPG.Action.Define.StatusUp.Defence;
				}
				else if (magicType == ARPG.Action.Define.MagicType.PetalSpiral)
				{
					x = ARPG.Action.Define.StatusUp.Item;
				}
				else if (magicType == ARPG.Action.Define.MagicType.Fine)
				{
					x = ARPG.Action.Define.StatusUp.TroubleCancel;
				}
				else if (magicType == ARPG.Action.Define.MagicType.PAtkUp1)
				{
					x = ARPG.Action.Define.StatusUp.PhisicalAttack;
					// The level-1 stat buffs add the player's buff addon on top of the magic's
					// data value.
					num5 += this.dparam.getAddonBuff();
				}
				else if (magicType == ARPG.Action.Define.MagicType.PDefUp1)
				{
					x = ARPG.Action.Define.StatusUp.PhisicalDefence;
					num5 += this.dparam.getAddonBuff();
				}
				else if (magicType == ARPG.Action.Define.MagicType.MAtkUp1)
				{
					x = ARPG.Action.Define.StatusUp.MagicalAttack;
					num5 += this.dparam.getAddonBuff();
				}
				else if (magicType == ARPG.Action.Define.MagicType.MDefUp1)
				{
					x = ARPG.Action.Define.StatusUp.MagicalDefence;
					num5 += this.dparam.getAddonBuff();
				}
				this.setStatusAllPlayer(x, num5, magicParam.power, status_time, magicParam.range, magicParam.angle);
			}
		}
		else if ((2002 <= (int)magicType && (int)magicType <= 2009) || (19 <= (int)magicType && (int)magicType <= 22) || magic_id == StdId.getChargeOn() || magic_id == StdId.getSuperArmor())
		{
			effectType = ActionPlayer.EffectType.PlayerSingle;
			ARPG.Action.Define.StatusUp x2 = ARPG.Action.Define.StatusUp.None;
			num5 = magicParam.data;
			float status_time2 = 0f;
			if (magic_id == StdId.getChargeOn())
			{
				x2 = ARPG.Action.Define.StatusUp.ChargeOn;
			}
			else if (magic_id == StdId.getSuperArmor())
			{
				x2 = ARPG.Action.Define.StatusUp.SuperArmor;
			}
			else if (magicType == ARPG.Action.Define.MagicType.PMAtkDefUp)
			{
				x2 = ARPG.Action.Define.StatusUp.All;
			}
			else if (magicType == ARPG.Action.Define.MagicType.PMAtkUp1)
			{
				x2 = ARPG.Action.Define.StatusUp.Attack;
			}
			else if (magicType == ARPG.Action.Define.MagicType.PMDefUp1)
			{
				x2 = ARPG.Action.Define.StatusUp.Defence;
			}
			else if (magicType == ARPG.Action.Define.MagicType.PAtkUp2)
			{
				x2 = ARPG.Action.Define.StatusUp.PhisicalAttack;
				num5 += this.dparam.getAddonBuff();
			}
			else if (magicType == ARPG.Action.Define.MagicType.PDefUp2)
			{
				x2 = ARPG.Action.Define.StatusUp.PhisicalDefence;
				num5 += this.dparam.getAddonBuff();
			}
			else if (magicType == ARPG.Action.Define.MagicType.MAtkUp2)
			{
				x2 = ARPG.Action.Define.StatusUp.MagicalAttack;
				num5 += this.dparam.getAddonBuff();
			}
			else if (magicType == ARPG.Action.Define.MagicType.MDefUp2)
			{
				x2 = ARPG.Action.Define.StatusUp.MagicalDefence;
				num5 += this.dparam.getAddonBuff();
			}
			else if (magicType == ARPG.Action.Define.MagicType.SoulUp)
			{
				x2 = ARPG.Action.Define.StatusUp.Soul;
			}
			else if (magicType == ARPG.Action.Define.MagicType.MagicUp)
			{
				x2 = ARPG.Action.Define.StatusUp.Skill;
				flag3 = true;
			}
			else if (magicType == ARPG.Action.Define.MagicType.Expansion)
			{
				x2 = ARPG.Action.Define.StatusUp.Expansion;
			}
			// An unmatched self buff returns false here, after the button steps above have already
			// run, and no effect is played or sent.
			if (x2 == ARPG.Action.Define.StatusUp.None)
			{
				return false;
			}
			this.setStatusUp(x2, num5, magicParam.power, status_time2, string.Empty);
		}
		else if (magicType == ARPG.Action.Define.MagicType.StiffRecover)
		{
			// Recovery magic only cancels downs when the matching down is active.
			if (this.pstatus.Down.Stiff)
			{
				this.pstatus.cancelDown();
			}
		}
		else if (magicType == ARPG.Action.Define.MagicType.PoisonRecover)
		{
			if (this.pstatus.Down.Poison > 0f)
			{
				this.pstatus.cancelDown();
			}
		}
		else if (magicType == ARPG.Action.Define.MagicType.HpRecover1)
		{
			effectType = ActionPlayer.EffectType.PlayerMulti;
			int addonHeal2 = (int)this.dparam.getAddonHeal();
			int hp2 = magicParam.power + addonHeal2;
			this.healPlayers(magicParam.range, hp2);
		}
		else if (magicType == ARPG.Action.Define.MagicType.HpRecover2)
		{
			effectType = ActionPlayer.EffectType.PlayerSingle;
			int addonPortion = (int)this.dparam.getAddonPortion();
			// The result is truncated to int: power 100 with an Item rate of 1.2 and a portion
			// addon of 10 gives 130.
			int hp3 = (int)(magicParam.power * this.pstatus.Up.Item + addonPortion);
			this.healPlayers(magicParam.range, hp3);
		}
		else if (magicType == ARPG.Action.Define.MagicType.Stiff)
		{
			effectType = ActionPlayer.EffectType.EnemyStatus;
			// Power is read as hundredths of a second, so power 150 stuns for 1.5, and data is
			// passed as an int.
			float t = magicParam.power / 100f;
			this.sendMessageEnemies("stunShock", magicParam.range, (int)magicParam.data, t);
		}
		else if (magicType == ARPG.Action.Define.MagicType.RangeSingle)
		{
			effectType = ActionPlayer.EffectType.EnemySingle;
		}
		else
		{
			if (magicType == ARPG.Action.Define.MagicType.SkillAttack)
			{
				// SkillAttack is handled entirely by the coroutine and returns before magic_effect
				// or any RPC.
				base.StartCoroutine(this.skillAttack(gameObject, magicParam));
				return true;
			}
			if (magicType == ARPG.Action.Define.MagicType.SkillEffect)
			{
				// SkillEffect also runs the coroutine, then continues as a Collision with no cast
				// animation. Its effect delay comes from the first step time in the attack's skill
				// table.
				base.StartCoroutine(this.skillAttack(gameObject, magicParam));
				magicType = ARPG.Action.Define.MagicType.Collision;
				flag2 = false;
				ActionPlayer.AttackSkillTbl attackSkillTbl = this.attack_stbl[magicParam.attack];
				if (attackSkillTbl != null)
				{
					num4 = attackSkillTbl.seq[0].time;
				}
			}
		}
		// CuspZone and MagicUp restart both skill slots using num5 and the skill-up rate.
		if (flag3)
		{
			if (this.waitSkill[0] != null)
			{
				this.waitSkill[0].start(num5, this.pstatus.Up.Skill, true);
			}
			if (this.waitSkill[1] != null)
			{
				this.waitSkill[1].start(num5, this.pstatus.Up.Skill, true);
			}
		}
		// For types up to 5 the player turns to face the target. 57.29578 converts radians to
		// degrees, so an aim vector of (1,0,1) gives a yaw of 45.
		if (gameObject != null && (int)magicType <= 5)
		{
			this.r_y = Mathf.Atan2(vector.x, vector.z) * 57.29578f;
			base.transform.rotation = Quaternion.Euler(0f, this.r_y, 0f);
		}
		this.setMoveTarget(position);
		float y = base.transform.rotation.eulerAngles.y;
		// Flattening the aim vector makes play_magic_effect's vec.y == 0 check pass, so receivers
		// also turn toward the target.
		vector.y = 0f;
		this.magic_effect(magic_id, vector, (int)effectType, flag2, num4, false, 1f, y, btn, combo);
		// Remote copies get btn -2, which is neither the soul button nor an item slot (btn >= 3),
		// so receivers never call useItem or take the soul path.
		this.rpc.RPC("magic_effect", PhotonTargets.Others, new object[]
		{
			magic_id,
			vector,
			(int)effectType,
			flag2,
			num4,
			false,
			1f,
			y,
			-2,
			combo
		});
		return true;
	}

	/// <summary>
	/// Ignored during the meeting room and before the player has started. effect 0 skips the effect
	/// coroutine, and ma switches to the Skill state and plays the cast animation.
	/// </summary>
	[PunRPC]
	public void magic_effect2(int id, Vector3 pos, Vector3 vec, float skill_g, int sp_g, int effect, bool ma, float delay, bool physical, float power, float ry, int btn, int combo)
	{
		if (this.start_meeting)
		{
			return;
		}
		if (!this.started)
		{
			return;
		}
		if (effect != 0 && this.valid)
		{
			base.StartCoroutine(this.play_magic_effect(id, pos, vec, skill_g, sp_g, (ActionPlayer.EffectType)effect, delay, physical, power, btn, combo));
		}
		if (ma)
		{
			this.attacking = ActionPlayer.Attacking.Skill;
			base.StartCoroutine(this.magic_anim(id, ry));
		}
	}

	/// <summary>
	/// The y of -10001 is a marker: play_magic_effect treats any y below -10000 as no offset
	/// position and as a non-orb shot, with zero orb skill and SP.
	/// </summary>
	[PunRPC]
	private void magic_effect(int id, Vector3 vec, int effect, bool ma, float delay, bool physical, float power, float ry, int btn, int combo)
	{
		this.magic_effect2(id, new Vector3(0f, -10001f, 0f), vec, 0f, 0, effect, ma, delay, physical, power, ry, btn, combo);
	}

	/// <summary>
	/// Waits until animation changes are allowed. The clip is chosen by id range: below 400000 uses
	/// item, 450000 and up uses kenrei, and anything else uses magic, so id 420000 plays magic.
	/// magic_time marks when the clip ends.
	/// </summary>
	private IEnumerator magic_anim(int id, float ry)
	{
		while (this.anim_dont_change)
		{
			yield return 0;
		}
		string key = (400000 > id) ? this.animc.item : ((450000 <= id) ? this.animc.kenrei : this.animc.magic);
		this.animPlay(key, false);
		this.magic_time = this.anim[key].length + ActionMain.Time_realtimeSinceStartup;
		this.set_update(new ActionPlayer.UpdateFunc(this.update_magic));
		if (!this.isMyPlayer())
		{
			base.transform.rotation = Quaternion.Euler(0f, ry, 0f);
		}
		yield break;
	}

	/// <summary>
	/// Waits first for the caller's delay and then for the magic's own delay before it acts.
	/// </summary>
	private IEnumerator play_magic_effect(int id, Vector3 sub_pos, Vector3 vec, float skill_g, int sp_g, ActionPlayer.EffectType effect, float delay, bool physical, float power, int btn, int combo)
	{
		if (delay > 0f)
		{
			yield return new WaitForSeconds(delay);
		}
		ARPG.Action.MagicParam mp = this.dtm.Magic(id);
		yield return new WaitForSeconds(mp.delay);
		bool is_orb = true;
		if (sub_pos.y < -10000f)
		{
			sub_pos = default(Vector3);
			is_orb = false;
		}
		if (this.isLocalPlayer())
		{
			// On the local player, a button cast other than -1 or the soul button is dropped while
			// attacking is Via. Items (btn >= 3) are used up here, when the effect fires.
			if (this.attacking == ActionPlayer.Attacking.Via && btn != -1 && btn != 2)
			{
				yield break;
			}
			if (btn >= 3)
			{
				this.useItem(id, btn);
			}
		}
		ARPG.Action.EnemyStatus.Parameter[] ps = null;
		int power2 = 0;
		float rag = 20f;
		float cr = 0f;
		float cb = 0f;
		// Physical power is the PPA stat times the multiplier, and range comes from the magic,
		// defaulting to 20. Magic power uses a factor chosen by id range: items use 100 /
		// devparam.c2, below 450000 uses PMA, otherwise PKA.
		if (physical)
		{
			power2 = (int)((float)this.dparam.PPA * power);
			ps = this.dparam.AddOnEnemyStatus;
			rag = mp.range;
			cr = this.dparam.cr;
			cb = this.dparam.cb;
		}
		else
		{
			float num;
			if (id < 400000)
			{
				num = 100f / ActionPlayer.devparam.c2;
			}
			else if (id < 450000)
			{
				num = this.dparam.PMA;
			}
			else
			{
				num = this.dparam.PKA;
			}
			power2 = (int)(num * mp.power);
			if (mp.status > 0)
			{
				ps = new ARPG.Action.EnemyStatus.Parameter[]
				{
					new ARPG.Action.EnemyStatus.Parameter(mp)
				};
			}
			// Magic only gets critical rate and bonus for btn below 2, which also includes -1 and
			// the remote -2.
			if (btn < 2)
			{
				cr = this.dparam.cr;
				cb = this.dparam.cb;
			}
		}
		// Force is 10 for every id except 401302, which uses 1000.
		float force = (float)((id != 401302) ? 10 : 1000);
		ActionPlayer.AttackData attackData = new ActionPlayer.AttackData();
		int type = (!physical) ? 3 : 2;
		// user_id must parse as an int, or int.Parse throws here.
		ActionPlayer.EquipParameter equipParameter = this.game.getEquipParameter(int.Parse(this.user_id), this.mIsNpc);
		attackData.setEqupParameter(equipParameter);
		attackData.set(this, power2, mp.attr, false, force, mp, ps, type, combo, null, cr, cb, false);
		attackData.setAddonCritical(this.dparam.getAddonCritical());
		attackData.setSpecial(this.dparam.special);
		// Abilities are switched off for item use.
		attackData.mDisableAbility = (btn >= 3);
		// When vec.y is 0, types up to 5 turn toward the aim point, but only if the aim vector is
		// longer than 0.1.
		if (vec.y == 0f)
		{
			ARPG.Action.Define.MagicType magicType = (ARPG.Action.Define.MagicType)mp.type;
			if ((int)magicType <= 5)
			{
				float f = vec.magnitude;
				if (f > 0.1f)
				{
					Vector3 vector = vec + base.transform.position + sub_pos;
					base.transform.LookAt(vector);
				}
			}
		}
		float y = base.transform.rotation.eulerAngles.y;
		// Types below 5 fire bullets from a point raised by offset. data2 is the bullet count,
		// with a minimum of 1, and data3 is the spacing between them.
		if (mp.type < 5)
		{
			Vector3 vector2 = base.transform.position + sub_pos;
			vector2.y += mp.offset;
			int num2 = (int)mp.data2;
			if (num2 < 1)
			{
				num2 = 1;
			}
			float num3 = mp.data3;
			if (is_orb)
			{
				// An orb shot is a single bullet fired along vec, carrying the orb skill and SP
				// values.
				attackData.orb = true;
				attackData.orb_skill = skill_g;
				attackData.orb_sp = sp_g;
				Quaternion quaternion = Quaternion.LookRotation(vec);
				GameObject gameObject = this.dtm.PlayLoadedEffect(mp.effect, null, vector2, quaternion, null, true, -1f);
				if (gameObject != null)
				{
					gameObject.AddComponent<ActionPlayerBullet>().fire(attackData, vec, this, rag, true);
				}
			}
			else if (mp.type == 4)
			{
				// Type 4 fires num2 bullets straight ahead, waiting data3 seconds between each
				// one, so the coroutine stays alive through the burst.
				int i = 0;
				while (i < num2)
				{
					Quaternion quaternion2 = Quaternion.Euler(0f, y, 0f);
					Vector3 v = global::Utility.rotateVector(Vector3.forward, quaternion2);
					GameObject gameObject2 = this.dtm.PlayLoadedEffect(mp.effect, null, vector2, quaternion2, null, true, -1f);
					if (gameObject2 != null)
					{
						gameObject2.AddComponent<ActionPlayerBullet>().fire(attackData, v, this, rag, false);
					}
					yield return new WaitForSeconds(num3);
					i++;
				}
			}
			else
			{
				// Fans bullets out by data3 degrees starting at y - ((n-1)/2)*step, using integer
				// division. With n=3, step 15 and y=90 the bullets go to 75, 90 and 105; with n=4
				// they go to 75, 90, 105 and 120.
				float num4 = y - (float)((num2 - 1) / 2) * num3;
				int j = 0;
				while (j < num2)
				{
					// The pitch comes from vec's elevation and is negated, because a positive
					// Euler x tilts the forward vector downward.
					float x = -Mathf.Atan2(vec.y, Mathf.Sqrt(vec.x * vec.x + vec.z * vec.z)) * 180f / 3.14159274f;
					Quaternion quaternion3 = Quaternion.Euler(x, num4, 0f);
					Vector3 v2 = global::Utility.rotateVector(Vector3.forward, quaternion3);
					GameObject gameObject3 = this.dtm.PlayLoadedEffect(mp.effect, null, vector2, quaternion3, null, true, -1f);
					if (gameObject3 != null)
					{
						gameObject3.AddComponent<ActionPlayerBullet>().fire(attackData, v2, this, rag, false);
					}
					num4 += num3;
					j++;
				}
			}
		}
		else if (mp.type == 5 || mp.type == 3003)
		{
			// Types 5 and 3003 hand the attack to meff.
			this.meff.Play(id, null, base.transform.position + sub_pos, base.transform.rotation, attackData);
		}
		else if ((int)effect >= 4)
		{
			// Area damage works on a copied array of enemies, so the loop walks a fixed list of n
			// entries. Only the owner sends get_damaged, while every client plays the hit effects.
			bool nohit = true;
			int n = this.enemies.Count;
			ActionEnemy[] tmp = new ActionEnemy[n];
			for (int i = 0; i < n; i++)
			{
				tmp[i] = this.enemies[i];
			}
			for (int i = 0; i < n; i++)
			{
				ActionEnemy e = tmp[i];
				if (this.isValidEnemy(e))
				{
					Vector3 epos = e.transform.position + sub_pos;
					bool hit = (mp.angle < 0f) ? this.checkRect(epos, mp.range, mp.angle) : this.checkSector(epos, mp.range, mp.angle);
					if (hit)
					{
						nohit = false;
						Vector3 v3 = (epos - (base.transform.position + sub_pos)).normalized;
						attackData.vec = v3;
						if (this.isMine())
						{
							Dorbetor.Log.landatia(" ActionPlayer.play_magic_effect");
							e.gameObject.SendMessage("get_damaged", attackData);
						}
						if (mp.effect > 0)
						{
							this.dtm.PlayEffect(mp.effect, epos, default(Quaternion), null);
						}
					}
				}
			}
			// If nothing was hit, the effect plays once, halfway along the range in front of the
			// player.
			if (nohit && mp.effect > 0)
			{
				Quaternion quaternion4 = Quaternion.Euler(0f, y, 0f);
				Vector3 v4 = global::Utility.rotateVector(Vector3.forward * mp.range * 0.5f, quaternion4);
				this.dtm.PlayEffect(mp.effect, base.transform.position + v4 + sub_pos, default(Quaternion), null);
			}
		}
		else if (mp.effect > 0)
		{
			if (effect == ActionPlayer.EffectType.PlayerSingle)
			{
				this.dtm.PlayEffect(mp.effect, this.model.transform, base.transform.position + sub_pos, default(Quaternion), null, true);
			}
			else if (effect == ActionPlayer.EffectType.PlayerMulti)
			{
				List<ActionPlayer> players = this.game.getPlayers(this.stage);
				int n2 = players.Count;
				for (int i = 0; i < n2; i++)
				{
					ActionPlayer p = players[i];
					if (!(p == null))
					{
						Vector3 p2 = p.transform.position + sub_pos;
						if (mp.range < 0f || this.checkSector(p2, mp.range, mp.angle))
						{
							this.dtm.PlayEffect(mp.effect, this.model.transform, p2, default(Quaternion), null, true);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sends a hit of power 999999999 to every valid enemy, looping over a copied list.
	/// </summary>
	private void debug_kill(int id)
	{
		ARPG.Action.MagicParam magicParam = this.dtm.Magic(id);
		ActionPlayer.AttackData attackData = new ActionPlayer.AttackData();
		attackData.set(this, 999999999, magicParam.attr, false, 0f, magicParam, null, 2, 0, null, 0f, 0f, false);
		int count = this.enemies.Count;
		List<ActionEnemy> list = new List<ActionEnemy>();
		for (int i = 0; i < count; i++)
		{
			list.Add(this.enemies[i]);
		}
		for (int i = 0; i < count; i++)
		{
			ActionEnemy actionEnemy = list[i];
			if (this.isValidEnemy(actionEnemy))
			{
				Vector3 v = (actionEnemy.transform.position - base.transform.position).normalized;
				attackData.vec = v;
				Dorbetor.Log.landatia(" ActionPlayer.debug_kill");
				actionEnemy.gameObject.SendMessage("get_damaged", attackData);
			}
		}
	}

	/// <summary>
	/// The writer sends position and then yaw, and the reader must take them in that same order.
	/// The received position becomes the move target, and yaw is applied only to other players.
	/// Once started, the player goes idle if within 0.01 of the target, or plays the move animation
	/// otherwise.
	/// </summary>
	private void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
	{
		if (stream.isWriting)
		{
			if (this.is_myplayer)
			{
				stream.SendNext(base.transform.position);
			}
			else
			{
				stream.SendNext(base.transform.position);
			}
			stream.SendNext(base.transform.rotation.eulerAngles.y);
		}
		else
		{
			Vector3 vector = (Vector3)stream.ReceiveNext();
			float value = (float)stream.ReceiveNext();
			this.move_target = vector;
			this.synch = true;
			if (this.isOtherPlayer())
			{
				this.r_y = value;
			}
			if (this.started && !this.anim_played)
			{
				if (Vector3.Magnitude(this.move_target - base.transform.position) < 0.01f)
				{
					this.anim_stop();
				}
				else
				{
					this.anim_move(0, false);
				}
			}
		}
	}

	/// <summary>
	/// Stops this player's coroutines and resets its status when the object is destroyed.
	/// </summary>
	private void OnDestroy()
	{
		this.acol = null;
		base.StopAllCoroutines();
		if (this.pstatus != null)
		{
			this.pstatus.reset();
		}
	}

	/// <summary>
	/// On the host, a player whose owner disconnects is turned into a CPU player.
	/// </summary>
	private void OnPhotonPlayerDisconnected(PhotonPlayer pl)
	{
		Dorbetor.Log.w("OnPhotonPlayerDisconnected " + pl.name);
		if (this.game != null && this.game.isHost() && pl == this.mPhotonPlayerOwner)
		{
			this.setCpu();
		}
	}

	private void OnLeftRoom()
	{
	}

	public int getStage()
	{
		return this.stage;
	}

	/// <summary>
	/// The game is told the old and new stage before the field is overwritten, and a negative stage
	/// skips the sound update.
	/// </summary>
	private void setStage(int stg)
	{
		if (this.game != null)
		{
			this.game.setPlayerStage(this, this.stage, stg);
		}
		this.stage = stg;
		if (stg >= 0 && this.se != null)
		{
			this.se.setStage(stg);
		}
	}

	/// <summary>
	/// Waits until no common window is open and the asset loader is idle, then starts a fade. A
	/// time of 0 uses opaque white; otherwise the colour starts transparent. Damage is blocked for
	/// the fade time, then the warp runs, attacks end, the camera and ready state are reset, and
	/// every player's soul orb is cancelled.
	/// </summary>
	private IEnumerator warp2(float t, float k)
	{
		while (MonoSingleton<CommonWindow>.GetInstance().GetActive() || AssetbundleLoader2.getInstance().isBusy())
		{
			yield return 0;
		}
		GameObject o = new GameObject();
		FadeOutIn f = o.AddComponent<FadeOutIn>();
		f.setTime(t, k);
		f.setColor((t == 0f) ? Color.white : new Color(1f, 1f, 1f, 0f));
		this.game.Entry(o);
		this.no_damage = t;
		yield return new WaitForSeconds(t);
		this.game.warp();
		this.attack_end(true);
		base.CancelInvoke("delay_nop");
		this.acam.startPlayer(base.gameObject);
		if (this.is_cpu)
		{
			this.update_cpu_ready();
		}
		else
		{
			this.update_ready();
		}
		foreach (ActionPlayer ap in this.game.getPlayers())
		{
			if (ap != null && ap.mSoulOrb != null)
			{
				ap.mSoulOrb.cancel(SoulOrbBase.CancelType.OnWarp);
			}
		}
		yield break;
	}

	/// <summary>
	/// Returns false for CPU players or when disconnected. For the own player it also disables the
	/// virtual keys for t, hides the map and timer tutorial cursors, leaves the stage everywhere
	/// and shares the meeting-room totals with all clients. Updates pause on update_nop until warp2
	/// restores the ready state.
	/// </summary>
	public bool warp(float t, float k)
	{
		if (this.is_cpu || !ActionRPC.getInstance().Connected)
		{
			return false;
		}
		base.StartCoroutine(this.warp2(t, k));
		if (this.isMyPlayer())
		{
			base.StartCoroutine(this.disableVK(t));
			TutorialCursor tutorialCursor = TutorialCursor.get();
			if (tutorialCursor)
			{
				tutorialCursor.Activate(TutorialCursor.ID.Map, false);
				tutorialCursor.Activate(TutorialCursor.ID.Timer, false);
			}
			this.warpRPC();
			this.rpc.RPC("warpRPC", PhotonTargets.Others, new object[0]);
			this.rpc.RPC("setMeetingRoomValueRPC", PhotonTargets.All, new object[]
			{
				this.ViewID,
				this.attack_amount,
				this.support_count,
				this.heal_amount
			});
			ActionSoundPlayer actionSoundPlayer = ActionSoundPlayer.get();
			actionSoundPlayer.Play(65, 0f, 1f);
		}
		this.set_update(new ActionPlayer.UpdateFunc(this.update_nop));
		return true;
	}

	[PunRPC]
	private void warpRPC()
	{
		if (this.start_meeting)
		{
			return;
		}
		// Leaving a stage sets it to -1, except once the meeting room has started.
		if (this.stage >= 0)
		{
			this.setStage(-1);
		}
	}

	/// <summary>
	/// The keys are re-enabled after t unless the player has cleared in the meantime.
	/// </summary>
	private IEnumerator disableVK(float t)
	{
		this.vk_disabled = true;
		yield return new WaitForSeconds(t);
		if (!this.cleared)
		{
			this.vk_disabled = false;
		}
		yield break;
	}

	public void disableMove(bool disable)
	{
		this.vk_disabled = disable;
	}

	/// <summary>
	/// Only the own player triggers a clear; it locks the keys and marks cleared on every client.
	/// </summary>
	public void clear()
	{
		if (this.isMyPlayer())
		{
			this.vk_disabled = true;
			this.clearRPC();
			this.rpc.RPC("clearRPC", PhotonTargets.Others, new object[0]);
			this.acam.clear();
		}
	}

	[PunRPC]
	public void clearRPC()
	{
		this.cleared = true;
		if (this.game != null)
		{
			this.game.AnyoneCleared = true;
		}
	}

	public string a2dGoName
	{
		get
		{
			return this.act2d.gameObject.name;
		}
	}

	public void startResult()
	{
		if (this.isMyPlayer())
		{
			this.startResultRPC();
			this.rpc.RPC("startResultRPC", PhotonTargets.Others, new object[0]);
		}
	}

	[PunRPC]
	private void startResultRPC()
	{
		if (this.act2d != null)
		{
			this.act2d.enterResult(this.user_id);
		}
	}

	/// <summary>
	/// Resets status and shows the meeting room for every copy of the player. Only the own player
	/// unlocks its keys and sends its level; ghosts show their model and then exit.
	/// </summary>
	public void startMeeting(Transform meetingRoomTrain, Transform meetingImageTran, ActionSettings.Result.PlayerInfo maxInfo, ActionSettings.Result.PlayerInfo myInfo)
	{
		this.start_meeting = true;
		this.pstatus.reset();
		this.act2d.startMeetingRoom(meetingRoomTrain, meetingImageTran, this.user_id, this.model.transform.position, maxInfo, myInfo);
		if (this.isMyPlayer())
		{
			this.vk_disabled = false;
			int num = Singleton<UserStatus>.GetInstance().playerState.level;
			this.startMeetingRPC(num);
			this.rpc.RPC("startMeetingRPC", PhotonTargets.Others, new object[]
			{
				num
			});
		}
		else if (this.isGhost())
		{
			this.model.SetActive(true);
			this.animPlay(this.animc.fitting, true);
			this.exitRPC();
		}
		else
		{
			this.model.SetActive(true);
			this.animPlay(this.animc.fitting, true);
		}
	}

	/// <summary>
	/// The model and fitting animation are shown only when the game is in meeting mode.
	/// </summary>
	[PunRPC]
	private void startMeetingRPC(int level)
	{
		this.meeting = true;
		if (this.game.Meeting)
		{
			this.animPlay(this.animc.fitting, true);
			this.model.SetActive(true);
		}
		if (this.act2d != null)
		{
			this.act2d.enterMeetingRoom(level, this.user_id);
		}
		if (this.mSoulOrb != null)
		{
			this.mSoulOrb.meeting();
		}
	}

	public void meetingGood()
	{
		this.meetingGoodRPC();
	}

	[PunRPC]
	private void meetingGoodRPC()
	{
		this.animCrossFade(this.animc.good, 0.3f);
		this.animCrossFadeQueued(this.animc.fitting, true);
	}

	public bool isMeeting()
	{
		return this.meeting;
	}

	public bool isExited()
	{
		return this.exited;
	}

	/// <summary>
	/// Each start position gets a random offset of 0 to 1 on x and z, and all the tracked positions
	/// are set to that one point. A local CPU player loses its agent. Non-RPC calls from the local
	/// player are resent as a buffered RPC so players who join later also receive them, and is_rpc
	/// stops that RPC from echoing back.
	/// </summary>
	public void initPosition(Vector3 pos, float ang, int stg, bool is_rpc)
	{
		this.setStage(stg);
		pos += new Vector3(UnityEngine.Random.value, 0f, UnityEngine.Random.value);
		base.transform.position = (this.move_target = (this.pos_xz = (this.last_pos = (this.target_point = (this.mStartPos = pos)))));
		this.pos_y = (this.last_pos.y = pos.y);
		this.r_y = ang;
		base.transform.rotation = Quaternion.Euler(0f, ang, 0f);
		if (this.acam != null && this.isMyPlayer())
		{
			this.acam.clearLockon(true);
		}
		if (this.isLocalPlayer() && this.is_cpu && this.agent != null)
		{
			UnityEngine.Object.Destroy(this.agent);
			this.agent = null;
		}
		this.damaged = false;
		if (this.game != null && this.hp > 0)
		{
			this.reset_update_player();
		}
		if (this.isLocalPlayer() && !is_rpc)
		{
			this.rpc.RPC("initPositionRPC", PhotonTargets.OthersBuffered, new object[]
			{
				pos,
				ang,
				stg,
				this.hp,
				this.sp
			});
		}
	}

	[PunRPC]
	private void initPositionRPC(Vector3 pos, float ang, int stg, int _hp, int _sp)
	{
		this.initPosition(pos, ang, stg, true);
		this.setHP(_hp, true);
		this.setSPRPC(_sp, true);
	}

	/// <summary>
	/// Replies to one player with this player's current position, yaw, stage, HP and SP.
	/// </summary>
	[PunRPC]
	private void getPositionRPC(PhotonPlayer pl)
	{
		this.rpc.RPC("initPositionRPC", pl, new object[]
		{
			base.transform.position,
			base.transform.rotation.eulerAngles.y,
			this.stage,
			this.hp,
			this.sp
		});
	}

	public bool isMyPlayer()
	{
		return this.is_myplayer;
	}
}
