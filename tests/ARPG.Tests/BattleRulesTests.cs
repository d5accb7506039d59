/*
 * Checks battle rules piece by piece: buff and ailment bookkeeping in PlayerStatus and
 * EnemyStatus, treasure-box rank choice, hit counting and hitbox arming. Inside a loaded
 * BattleScene, it also checks CPU skill choice and enemy targeting. Before each test the
 * constructor resets Player and creates the Action2D and ActionMain objects, and Dispose resets
 * Player again. Timed effects are advanced with StepSeconds, followed by a direct call to
 * update(). The scene tests load through LoadBattle, then place players and enemies by hand to set
 * up the distances each rule depends on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ARPG.Action;
using ARPG.Action.Define;
using Xunit;

// Receives what the treasure-box prefab's chest script is sent (setGacha).
public class GachaReceiver : MonoBehaviour
{
	public long[] got;
	/// <summary>
	/// setGacha is private and reached by name, so it must keep the name the chest script sends;
	/// got holds the three values it was given.
	/// </summary>
	void setGacha(long[] d) { got = d; }
}

[Collection("Engine")]
public class BattleRulesTests : IDisposable
{
	public BattleRulesTests()
	{
		Player.Reset();
		new GameObject("Action2D").AddComponent<Action2D>();
		new GameObject("ActionMain").AddComponent<ActionMain>();
	}

	public void Dispose()
	{
		Player.Reset();
	}

	static void StepSeconds(float s)
	{
		// Truncates to whole frames and adds one, so at least s has passed. With a step of 0.25,
		// 1.1 s is 4 + 1 = 5 frames, which is 1.25 s.
		Player.Step((int)(s / Time.FrameStep) + 1);
	}

	static PlayerStatus NewPlayerStatus(List<StatusTrouble> ended)
	{
		// These caps stop the buffs: patk 1.5 holds PAtk, critical 0.5 holds Critical and
		// stiff_rate 0.8 holds StiffRate in the first test.
		var lim = new ActionPlayer.DevParam.StatusUpLimit { patk = 1.5f, matk = 3, pdef = 3, mdef = 3, skill = 2, critical = 0.5f, atksp = 2, stiff_rate = 0.8f };
		// Every ailment that ends is appended to the list, so the tests can check the order in
		// which they end.
		return new PlayerStatus(new GameObject("player").transform, s => ended.Add(s), lim, "100");
	}

	[Fact]
	public void PlayerStatusBuffsAddUpCombineAndStopAtTheLimits()
	{
		var ps = NewPlayerStatus(new List<StatusTrouble>());

		ps.set(StatusUp.PhisicalAttack, 30, 30, 0);
		ps.set(StatusUp.PhisicalAttack, 30, 40, 0);
		Assert.Equal(1.5f, ps.Up.PAtk, 3);		// 1 + 0.3 + 0.4, held at the limit

		// Attack and ChargeOn each grow by the other's amount
		ps.set(StatusUp.MagicalAttack, 30, 20, 0);
		ps.set(StatusUp.Attack, 30, 20, 0);
		ps.set(StatusUp.ChargeOn, 30, 50, 0);
		// 1 + 0.2 (MagicalAttack) + 0.2 x 1.5 (Attack grown by ChargeOn's 0.5) + 0.5 x 1.2
		// (ChargeOn grown by Attack's 0.2) = 2.1, below matk 3.
		Assert.Equal(1 + 0.2f + 0.2f * 1.5f + 0.5f * 1.2f, ps.Up.MAtk, 3);

		ps.set(StatusUp.All, 30, 10, 0);		// All reaches defence too, Attack and ChargeOn do not
		Assert.Equal(1.1f, ps.Up.PDef, 3);
		// All adds its 0.1 on top, which gives 2.2.
		Assert.Equal(1 + 0.1f + 0.2f + 0.2f * 1.5f + 0.5f * 1.2f, ps.Up.MAtk, 3);

		// 80 is asked for, but the critical limit keeps 0.5.
		ps.set(StatusUp.Critical, 30, 80, 0);
		Assert.Equal(0.5f, ps.Up.Critical, 3);

		// StiffAttack keeps 1 - d/100 as its rate and the longest stiff time
		ps.set(StatusUp.StiffAttack, 30, 30, 2);
		ps.set(StatusUp.StiffAttack, 30, 0, 4);
		Assert.Equal(0.8f, ps.Up.StiffRate, 3);		// 0.7 + 1.0 held at the limit
		Assert.Equal(4f, ps.Up.StiffTime, 3);
		Assert.True(ps.isActive(StatusUp.StiffAttack));
	}

	[Fact]
	public void PlayerStatusBuffsRunOutAndTroubleCancelClearsAilments()
	{
		var ended = new List<StatusTrouble>();
		var ps = NewPlayerStatus(ended);

		ps.set(StatusTrouble.Poison, 10, 5);
		// Poison keeps the amount it was given, 5, rather than a rate.
		Assert.Equal(5f, ps.Down.Poison);
		ps.set(StatusTrouble.P_Weak, 10, 0.5f);		// a new ailment ends the old one
		Assert.Equal(new[] { StatusTrouble.Poison }, ended);
		Assert.Equal(0f, ps.Down.Poison);
		// P_Weak's 0.5 appears as PDef on Down.
		Assert.Equal(0.5f, ps.Down.PDef);

		// TroubleCancel ends the running ailment, reports it through the callback and stays on for
		// its own 5 s.
		ps.set(StatusUp.TroubleCancel, 5, 0, 0);
		Assert.Equal(StatusTrouble.None, ps.Down.Status);
		Assert.Equal(new[] { StatusTrouble.Poison, StatusTrouble.P_Weak }, ended);
		Assert.True(ps.Up.TCancel);

		ps.set(StatusUp.PhisicalAttack, 1, 20, 0);
		Assert.Equal(1.2f, ps.Up.PAtk, 3);
		// After 1.1 s the 1 s buff has run out and PAtk is back to 1, while the 5 s TroubleCancel
		// still holds. Four more seconds end it.
		StepSeconds(1.1f);
		ps.update();
		Assert.Equal(1f, ps.Up.PAtk, 3);
		Assert.False(ps.isActive(StatusUp.PhisicalAttack));
		Assert.True(ps.Up.TCancel);
		StepSeconds(4f);
		ps.update();
		Assert.False(ps.Up.TCancel);
	}

	[Fact]
	public void EnemyStatusAilmentsHitByChanceAndNeverDuringDown()
	{
		var ended = new List<StatusTrouble>();
		var es = new EnemyStatus(new GameObject("enemy").transform, s => ended.Add(s), new[] { 306, 305, 160 });

		// skill 401302 paralyses at st_rate 30 for 3 s
		var stiff = new EnemyStatus.Parameter(DataManager.get().Magic(401302));
		Assert.Equal(StatusTrouble.Stiff, stiff.status);
		Assert.Equal(0.3f, stiff.rate, 3);
		// The second argument scales the chance: 0.3 x 0 = 0, so the ailment cannot land and set
		// returns false.
		Assert.False(es.set(stiff, 0f, 1f));
		Assert.Equal(StatusTrouble.None, es.Down.Status);
		Assert.True(es.set(stiff, 4f, 1f));		// rate x 4 > 1: always
		Assert.True(es.Down.Stiff);

		// E_Down is refused while Stiff holds, even at a chance scaled by 10, and Stiff stays.
		Assert.False(es.set(new EnemyStatus.Parameter(StatusTrouble.E_Down, 1, 5, 0), 10f, 1f));
		Assert.True(es.Down.Stiff);

		// Poison with amount 7 lands and replaces Stiff, which is reported as ended. The third
		// argument scales its 2 s duration.
		Assert.True(es.set(new EnemyStatus.Parameter(StatusTrouble.Poison, 1, 2, 7), 1f, 0.5f));
		Assert.Equal(7f, es.Down.Poison);
		Assert.Equal(new[] { StatusTrouble.Stiff }, ended);
		StepSeconds(1.1f);		// 2 s x 0.5
		es.update();
		Assert.Equal(StatusTrouble.None, es.Down.Status);
		Assert.Equal(new[] { StatusTrouble.Stiff, StatusTrouble.Poison }, ended);
	}

	[Fact]
	public void TreasureBoxPicksTheRankFromTheBoxEffect()
	{
		for (int e = 112; e <= 120; e++)
		{
			// Each box-effect prefab from 112 to 120 gets a receiver, so every clone spawned from
			// it records what setGacha was sent.
			DataManager.get().getEffectPrefab(e).AddComponent<GachaReceiver>();
		}
		// Every box spawned after this has a local scale of 2 on each axis.
		TreasureBox.setScale(2);
		// box effect -> (effect shown, rank)
		var cases = new[] { new[] { 117, 117, 0 }, new[] { 118, 118, 1 }, new[] { 119, 119, 2 }, new[] { 120, 120, 3 },
			new[] { 112, 112, 0 }, new[] { 114, 114, 2 }, new[] { 116, 117, 0 }, new[] { 121, 117, 0 } };
		// Effects 117 to 120 show themselves with ranks 0 to 3, 112 and 114 give ranks 0 and 2,
		// and 116 and 121 fall back to effect 117 with rank 0.
		foreach (int[] c in cases)
		{
			GameObject box = null;
			// The box id 9001 and the last argument 3 arrive unchanged as the first and third
			// setGacha values. The callback hands back the spawned object.
			TreasureBox.Instantiate(9001, c[0], Vector3.zero, Quaternion.identity, 3, o => box = o);
			Assert.Equal(DataManager.get().getEffectPrefab(c[1]).name + "(Clone)", box.name);
			Assert.Equal(new long[] { 9001, c[2], 3 }, box.GetComponent<GachaReceiver>().got);
			Assert.Equal(new Vector3(2, 2, 2), box.transform.localScale);
		}
	}

	[Fact]
	public void AttackColliManagerCountsAHitOncePerAttackAndEnemy()
	{
		// Hits are keyed by all three numbers; by the comments below, the second is the attack and
		// the third the enemy. check is true only when the hit was already counted through a
		// different collider.
		var m = new AttackColliManager();
		Collider a = new GameObject("ac0").AddComponent<BoxCollider>();
		Collider b = new GameObject("ac1").AddComponent<BoxCollider>();

		Assert.False(m.check(1, 5, 2, a));		// not hit yet
		m.add(1, 5, 2, a);
		Assert.False(m.check(1, 5, 2, a));		// the same hitbox again
		Assert.True(m.check(1, 5, 2, b));		// another hitbox of the same attack: already counted
		m.add(1, 5, 2, b);
		Assert.True(m.check(1, 5, 2, b));		// the first hitbox stays registered
		Assert.False(m.check(1, 6, 2, b));		// next attack
		Assert.False(m.check(1, 5, 3, b));		// other enemy
	}

	[Fact]
	public void AttackCollisionArmsTheHitboxesUnderTheModel()
	{
		var model = new GameObject("model").transform;
		// ac0 and ac1 sit directly under the model and ac2 under ac0, so the hitboxes are found
		// below the first level as well.
		for (int i = 0; i < 3; i++)
		{
			var ac = new GameObject("ac" + i);
			ac.AddComponent<Rigidbody>();
			ac.transform.parent = i == 2 ? model.GetChild(0) : model;
		}
		var hits = new List<string>();
		var col = new AttackCollision(model, c => hits.Add(c.name), Layer.ID.PlayerAttack, AttackCollision.Offset.Sword);
		var ac1 = global::Utility.FindChild(model, "ac1").gameObject;
		var ac2 = global::Utility.FindChild(model, "ac2").gameObject;
		// Once armed, the hitboxes start inactive, on layer 14 and kinematic.
		Assert.False(ac1.activeSelf);
		Assert.Equal(14, ac2.layer);
		Assert.True(ac2.GetComponent<Rigidbody>().isKinematic);

		// With a list, only the listed indices (0 and 2) turn on. Without one, every hitbox turns
		// on.
		col.setActive(true, new List<int> { 0, 2 }, 1);
		Assert.True(ac2.activeSelf);
		Assert.False(ac1.activeSelf);
		col.setActive(true);
		Assert.True(ac1.activeSelf);

		// A trigger on an armed hitbox hands the other collider to the callback.
		ac1.SendMessage("OnTriggerEnter", new GameObject("enemy").AddComponent<BoxCollider>());
		Assert.Equal(new[] { "enemy" }, hits);

		col.setDefaultScale(new Vector3(1.0f, 1.17f, 1.0f));		// sword box moves with its length
		// With the sword offset, ac0's x becomes 0.5 - 1.5 x 1.17 = -1.255 as the y scale grows.
		Assert.Equal(0.5f - 1.5f * 1.17f, global::Utility.FindChild(model, "ac0").localPosition.x, 3);
	}

	// Loads the battle scene and waits until every player stands in stage 0.
	static ActionMain LoadBattle(BattleScene scene)
	{
		ActionMain main = scene.Load();
		// getPlayers(0) counts only the players in stage 0. The wait ends when that count equals
		// the count of all players, and fails after 3000.
		Assert.True(Player.RunUntil(() => main.getPlayers(0).Count == main.getPlayers().Count, 3000));
		return main;
	}

	static void Hit(ActionPlayer ap, int power)
	{
		ActionEnemy.AttackData hit = new ActionEnemy.AttackData();
		hit.power = power;
		// Only power is set, so the damage follows from power against the player's defence alone.
		ap.getDamaged(hit);
	}

	[Fact]
	public void CpuSkillChoiceFollowsEachSkillsRule()
	{
		using (BattleScene scene = new BattleScene())
		{
			ActionMain main = LoadBattle(scene);
			ActionPlayer ap = main.getActionPlayer();
			foreach (ActionEnemy e in main.getEnemies(0))
			{
				// Every stage-0 enemy is moved 50 away, so the attack skill has no target until
				// one is brought within its range.
				e.transform.position = new Vector3(0, 0, 50);
			}
			// 0: heal oneself (HpRecover2), 1: cure a player in range (PoisonRecover)
			CpuSkillSelector sel = new CpuSkillSelector(ap, new[] { 301501, 301301 });
			Assert.Equal(-1, sel.Select());			// full HP, no trouble
			ap.getStatus().set(StatusTrouble.Poison, 30, 5);
			Assert.Equal(1, sel.Select());
			Hit(ap, 900);								// 900 x 100 / (100 + def 50) = 600: 40 % left
			Assert.Equal(0.4f, ap.getHpRate(), 3);
			Assert.Equal(0, sel.Select());				// the heal comes first when HP is below half

			// party heal (HpRecover1): a player in range below half HP
			Assert.Equal(0, new CpuSkillSelector(ap, new[] { 301401 }).Select());
			// attack skill (SkillNormal): an enemy within its range of 6
			CpuSkillSelector attack = new CpuSkillSelector(ap, new[] { 403001 });
			Assert.Equal(-1, attack.Select());
			// Five ahead lies inside the skill's range of 6.
			main.getEnemies(0)[0].transform.position = ap.transform.position + new Vector3(0, 0, 5);
			Assert.Equal(0, attack.Select());
		}
	}

	[Fact]
	public void EnemyChoosesItsTargetByTargetPlayerType()
	{
		using (BattleScene scene = new BattleScene())
		{
			// a second, stronger player: an NPC the host plays as CPU
			scene.Server.Replies["UserEquipList"] = "{\"res_code\":0,\"equip_param\":["
				+ "{\"user_id\":1001,\"hp\":1000,\"atk\":100,\"def\":50,\"matk\":100,\"mdef\":50,\"skill\":[403001,401302,450001],\"w_sub_type\":1,\"w_attribute\":1,\"items\":[]},"
				+ "{\"user_id\":2002,\"is_npc\":1,\"hp\":1000,\"atk\":200,\"def\":50,\"matk\":100,\"mdef\":50,\"skill\":[0,0,0],\"w_sub_type\":1,\"w_attribute\":1,\"items\":[]}]}";
			ActionMain main = LoadBattle(scene);
			ActionPlayer me = main.getActionPlayer();
			ActionPlayer npc = main.getPlayers().Find(p => p != me);
			// Waits until the NPC has HP, because the HP-based target types compare it.
			Assert.True(Player.RunUntil(() => npc.getHp() > 0, 3000));
			ActionEnemy e = main.getEnemies(0)[0];
			// The second enemy is moved out of reach, so only the first one's choice is observed.
			main.getEnemies(0)[1].transform.position = new Vector3(0, 0, 100);
			// The hit brings me to 40 % HP, as traced in the skill test, below the NPC's full HP.
			Hit(me, 900);

			// me at x -4 (nearer, weaker, lower HP), the NPC at x 8: the enemy starts walking to its choice
			var toMe = new[] { ActionEnemy.TargetPlayerType.Near, ActionEnemy.TargetPlayerType.LowPow, ActionEnemy.TargetPlayerType.LowHP };
			var toNpc = new[] { ActionEnemy.TargetPlayerType.Far, ActionEnemy.TargetPlayerType.HighPow, ActionEnemy.TargetPlayerType.HighHP };
			foreach (ActionEnemy.TargetPlayerType t in toMe)
			{
				Assert.True(StepX(me, npc, e, t) < 0, t.ToString());
			}
			foreach (ActionEnemy.TargetPlayerType t in toNpc)
			{
				Assert.True(StepX(me, npc, e, t) > 0, t.ToString());
			}
		}
	}

	static float StepX(ActionPlayer me, ActionPlayer npc, ActionEnemy e, ActionEnemy.TargetPlayerType t)
	{
		e.setTargetType(t);
		me.transform.position = new Vector3(-4, 0, 0);
		npc.transform.position = new Vector3(8, 0, 0);
		e.transform.position = Vector3.zero;
		// Positions are reset for each type before one frame is stepped. The sign of the enemy's x
		// shows which way it walked: toward me at -4 or toward the NPC at 8.
		Player.Step(1);
		return e.transform.position.x;
	}
}
