using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The battle scene as the host builds it (HUD, camera, loading tips, ActionMain), against the game-server
// stand-in on 127.0.0.1 whose data files hold the battle tables, the player's equipment and the quest replies.
public class BattleScene : GameTest
{
	/// <summary>
	/// Captured at construction and restored in Dispose, since a test changes the tutorial step.
	/// </summary>
	int m_TutorialStep = Singleton<UserStatus>.GetInstance().playerBasic.tutorialStep;

	public BattleScene()
	{
		// Clears any dungeon an earlier test chose, so the default battle loads.
		ActionSettings.setDungeon(null);
	}

	public GameServer Server { get { return m_Server; } }

	public override void Dispose()
	{
		Singleton<UserStatus>.GetInstance().playerBasic.tutorialStep = m_TutorialStep;
		base.Dispose();
	}

	// Loads the scene and plays until the loading tips hand over and the player stands in stage 0.
	public ActionMain Load()
	{
		Player.LoadScene("ActionMain");
		// isStarted alone comes too early. The player must also have its HP.
		Assert.True(Player.RunUntil(() => ActionMain.getInstance() != null && ActionMain.getInstance().isStarted()
			&& ActionMain.getInstance().getActionPlayer().getHp() > 0, 3000));
		return ActionMain.getInstance();
	}
}

[Collection("Engine")]
public class BattleTests : BattleScene
{
	static ActionEnemy Enemy(ActionMain main, int i)
	{
		return main.getEnemies(0)[i];
	}

	[Fact]
	public void NormalAttackHitsTheEnemyInFrontByTheWorkedOutDamage()
	{
		ActionMain main = Load();
		Assert.True(Asked("QuestStart.do"));
		Assert.Equal("HP 1000/1000", Text("Action2D/Status/HP"));
		Vector3 p = main.getPlayer().transform.position;
		Enemy(main, 0).transform.position = p + new Vector3(0, 0, 3);
		// 12 away keeps the second enemy out of the combo's reach.
		Enemy(main, 1).transform.position = p + new Vector3(0, 0, 12);

		Assert.True(Player.Tap("Action2D/Buttons/Attack"));
		Player.Step(10);	// the first combo hits at 0.2 s

		// atk 100 x combo power 100 % against def 20, fire on a fire-weak enemy (x1.5)
		int damage = (int)(100 * 100f / (100 + 20) * 1.5f);
		Assert.Equal(300 - damage, Enemy(main, 0).Hp);
		Assert.Equal(300, Enemy(main, 1).Hp);
		Assert.Contains("Goblin " + (300 - damage) + "/300", Text("Action2D/Enemies"));
	}

	[Fact]
	public void FlickOnTheTouchAreaMovesThePlayerAndATapOnAnEnemyLocksOnAndOff()
	{
		ActionMain main = Load();
		Vector3 p = main.getPlayer().transform.position;
		Enemy(main, 0).transform.position = p + new Vector3(-4, 0, 10);
		Enemy(main, 1).transform.position = p + new Vector3(4, 0, 10);

		// 100 px to the right of the 640 px screen: 100 / 640 x 20 m to the right of where the flick started
		Assert.True(Player.Touch("Action2D/Touch", null, new Vector2(100f, 0f), 5));
		Player.Step(30);
		// 100 / 640 x 20 = 3.125 m.
		Assert.Equal(p.x + 3.125f, main.getPlayer().transform.position.x, 1);
		Assert.Equal(p.z, main.getPlayer().transform.position.z, 1);
		Assert.Null(ActionCamera.getInstance().lockonEnemy);	// a flick is no tap

		Assert.True(Player.Touch("Action2D/Touch", "Goblin", Vector2.zero, 0));
		Assert.Equal(Enemy(main, 0).gameObject, ActionCamera.getInstance().lockonEnemy);
		Player.Step(1);
		Assert.StartsWith("[LOCK]Goblin", Text("Action2D/Enemies"));
		Assert.True(Player.Touch("Action2D/Touch", "Goblin", Vector2.zero, 0));	// the locked one again: off
		Assert.Null(ActionCamera.getInstance().lockonEnemy);
	}

	[Fact]
	public void AreaMagicDamagesEveryEnemyInRangeAndNoneOutside()
	{
		ActionMain main = Load();
		Vector3 p = main.getPlayer().transform.position;
		Enemy(main, 0).transform.position = p + new Vector3(-3, 0, 2);	// the area skill reaches 6 all round
		Enemy(main, 1).transform.position = p + new Vector3(0, 0, -15);

		Assert.True(Player.Tap("Action2D/Buttons/Skill0"));
		Player.Step(20);

		// matk 100 x skill power 150 against mdef 10, fire on a fire-weak enemy
		int damage = (int)(150 * 100f / (100 + 10) * 1.5f);
		Assert.Equal(300 - damage, Enemy(main, 0).Hp);
		Assert.Equal(300, Enemy(main, 1).Hp);
		Assert.Equal("0%", Text("Action2D/Buttons/Skill0/Label"));	// waits for 3 hits again
	}

	[Fact]
	public void BulletsFlyAndHitThroughTheirCollision()
	{
		ActionMain main = Load();
		ActionPlayer ap = main.getActionPlayer();
		Vector3 p = main.getPlayer().transform.position;
		Enemy(main, 0).transform.position = p + new Vector3(0, 0, 4);
		Enemy(main, 1).transform.position = p + new Vector3(0, 0, -40);

		// the equipped bullet skill (404001): matk 100 x power 100 against mdef 10, fire on a fire-weak goblin
		Assert.True(Player.Tap("Action2D/Buttons/Skill1"));
		Assert.True(Player.RunUntil(() => Object.FindObjectsOfType<ActionPlayerBullet>().Length > 0, 60));
		Assert.True(Player.RunUntil(() => Enemy(main, 0).Hp < 300, 60));
		// 100 x 100 / 110 x 1.5 = 136.4, truncated to 136.
		Assert.Equal(300 - (int)(100 * 100f / (100 + 10) * 1.5f), Enemy(main, 0).Hp);
		Assert.Equal(300, Enemy(main, 1).Hp);

		// the goblin's attacks take turns, a blow then a shot (effect 380: ActionEnemyBullet): mpower 40 against mdef 50
		Assert.True(Player.RunUntil(() => Object.FindObjectsOfType<ActionEnemyBullet>().Length > 0, 600));
		int hp = ap.getHp();
		Assert.True(Player.RunUntil(() => ap.getHp() < hp, 60));
		// 40 x 100 / 150 = 26.7, truncated to 26.
		Assert.Equal(hp - (int)(40 * 100f / (100 + 50)), ap.getHp());
		Player.Step(2);
		// The enemy bullet is removed within two frames of its hit.
		Assert.Empty(Object.FindObjectsOfType<ActionEnemyBullet>());
	}

	[Fact]
	public void SoulTappedWhileReelingStaysReadyAndFiresOnceIdle()
	{
		ActionMain main = Load();
		ActionPlayer ap = main.getActionPlayer();
		ap.setTutorialSP();
		ActionEnemy.AttackData hit = new ActionEnemy.AttackData();
		hit.power = 1;
		hit.vec = Vector3.forward;
		// Power 1 makes the player reel without real damage.
		ap.getDamaged(hit);
		Assert.True(Player.Tap("Action2D/Buttons/Soul"));	// reeling: the soul does not run
		Assert.Equal("SP 100/100", Text("Action2D/Status/SP"));
		// Long enough for the player to stand idle again.
		Player.Step(60);
		Assert.True(Player.Tap("Action2D/Buttons/Soul"));
		Assert.Equal("SP 0/100", Text("Action2D/Status/SP"));
	}

	[Fact]
	public void PlayerAtZeroHpIsDeadAndTheQuestFails()
	{
		ActionMain main = Load();
		ActionPlayer ap = main.getActionPlayer();
		ActionEnemy.AttackData hit = new ActionEnemy.AttackData();
		// Far over the player's HP, which stops at 0.
		hit.power = 100000;
		hit.vec = Vector3.forward;
		ap.getDamaged(hit);
		Assert.Equal("HP 0/1000", Text("Action2D/Status/HP"));

		Assert.True(Player.RunUntil(() => Asked("QuestEnd.do"), 3000));
		Assert.True(ap.isDead());
		Assert.True(Asked("QuestEnd.do?quest_clear=0&dungeon_uid=101"));
		Assert.StartsWith("FAILED", Text("Action2D/Result/Label"));
	}

	[Fact]
	public void KillingTheLastEnemyClearsTheStageAndSendsTheResult()
	{
		Singleton<UserStatus>.GetInstance().playerBasic.tutorialStep = 20;	// past the tutorial: back to the map
		// the map's second dungeon, 102, whose data has a gacha (201) for its chests
		Assert.True(Player.RunUntil(Boot.isFinishedBoot, 300));	// the title boots
		bool read = false;
		MonoSingleton<RequestManager>.GetInstance().RequestQuestDungeon(1, 1, () => read = true);
		Assert.True(Player.RunUntil(() => read, 3000));
		ActionSettings.setDungeon(Singleton<UserStatus>.GetInstance().mapDungeons[1]);
		ActionMain main = Load();
		// This potion is the 301501 that the QuestEnd request reports.
		Assert.True(Player.Tap("Action2D/Buttons/Item0"));	// a potion
		// attack until the three goblins fall (their kills fill the soul gauge), then the soul on the boss of stage 1
		Assert.True(Player.RunUntil(() =>
		{
			Player.Tap("Action2D/Buttons/Attack");
			return main.getStage() == 1;
		}, 3000));
		Assert.Equal("SP 100/100", Text("Action2D/Status/SP"));
		Player.Step(30);
		Assert.True(Player.Tap("Action2D/Buttons/Soul"));
		Assert.True(Player.RunUntil(() => main.getEnemies(1).Count > 0 && main.getEnemies(1)[0].Hp < 600, 60));
		Assert.True(Player.RunUntil(() =>
		{
			Player.Tap("Action2D/Buttons/Attack");
			return Asked("QuestEnd.do");
		}, 3000));
		Assert.True(main.isCleared());
		Assert.True(Asked("QuestEnd.do?quest_clear=1&dungeon_uid=102"));
		// the potion used, the two chests of the dungeon's gacha 201, the damage to the boss up to its 600 HP
		Assert.True(Asked("&item_num=1&item_list=301501&tbox_num=2&tbox_list=201&tbox_list=201&"));
		Assert.True(Asked("&kill=4&"));
		Assert.True(Asked("&apollo_info_list=1&"));	// one soul
		// The log is read under its lock, as the server adds to it while the test runs.
		lock (m_Server.Log) Assert.True(m_Server.Log.Exists(l => l.EndsWith("&dm_num=1&dm_ids=102&dm_vls=600")));

		// the result, then the meeting room: alone, it ends the battle and goes on to the dungeon's gacha
		Assert.StartsWith("CLEAR", Text("Action2D/Result/Label"));
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Gacha", 3000));
		Assert.True(main.Meeting);
		Assert.Null(ActionMain.getInstance());
	}

	[Fact]
	public void DisconnectedPlayerIsTakenOverByTheCpu()
	{
		ActionMain main = Load();
		ActionPlayer ap = main.getActionPlayer();
		Assert.False(ap.isGhost());

		// After the disconnect message the player becomes a ghost driven by the CPU.
		ap.gameObject.SendMessage("OnPhotonPlayerDisconnected", PhotonPlayer.Local);
		Assert.True(ap.isGhost());

		// with no input, the CPU walks to the goblins and attacks them
		Assert.True(Player.RunUntil(() => Enemy(main, 0).Hp < 300 || Enemy(main, 1).Hp < 300, 600));
	}
}
