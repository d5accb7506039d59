/*
 * Each test loads the Map scene through LoadMap, which fills the Home reply template with a CP
 * count and boost end time, then taps rows and common window buttons and checks labels, static
 * settings and the request log. Time is moved by Later, which shifts the user's server time offset
 * instead of waiting, and AssertTime accepts a one-second slip.
 */
using System;
using UnityEngine;
using Xunit;

// Map scene as the host builds it: header (level, exp, STP and boost countdowns), boost use, a dungeon row and a
// join row into their story and quest, STP recovery from a dungeon row, and the CP purchase that the store
// stand-in leaves unpaid.
[Collection("Engine")]
public class MapTests : GameTest
{
	/// <summary>
	/// {0} and {1} are filled by string.Replace, not string.Format, since the JSON's own braces
	/// would break a format string. With server_time 1797120000 and stp_time 1797119880 the STP
	/// timer is 120 s in.
	/// </summary>
	const string HOME = "{\"res_code\":0,\"server_time\":1797120000,\"state\":{\"level\":12,\"exp\":340,\"stp_val\":8,\"stp_time\":1797119880,\"cp\":{0},\"boost_time\":{1},\"boost_title\":\"経験値ブースト\"}}";

	void LoadMap(int cp = 15, long boostTime = 0)
	{
		m_Server.Replies["Home"] = HOME.Replace("{0}", cp.ToString()).Replace("{1}", boostTime.ToString());
		Player.LoadScene("Map");
		// DUNGEON_SEL is only reached after the map data has loaded; one further step lets the
		// header and rows draw.
		Assert.True(Player.RunUntil(() => GameObject.Find("MapController").GetComponent<MapController>().step == MapController.STEP.DUNGEON_SEL, 3000));
		Player.Step(1);
	}

	// Moves the server clock on by sec seconds.
	static void Later(long sec)
	{
		// Changing the offset moves the game's server clock at once; one step lets the labels
		// refresh.
		Singleton<UserStatus>.GetInstance().playerBasic.serverTimeDiff += sec;
		Player.Step(1);
	}

	// "mm:ss" / "hh:mm:ss" of remain seconds, or of one second less (a second may tick while stepping).
	static void AssertTime(string label, long remain, bool hours)
	{
		Func<long, string> f = s => hours ? string.Format("{0:D2}:{1:D2}:{2:D2}", s / 3600, s / 60 % 60, s % 60) : string.Format("{0:D2}:{1:D2}", s / 60, s % 60);
		// E.g. remain 90 with hours gives 00:01:30 or 00:01:29; remain 60 without gives 01:00 or
		// 00:59.
		Assert.Contains(label, new[] { f(remain), f(remain - 1) });
	}

	[Fact]
	public void HeaderShowsTheStateAndCountsDownStpAndBoost()
	{
		LoadMap(15, 1797120090);
		Assert.Equal("12", Text("MapBg/Head/StrLv"));
		// The label shows what is left to the next rank: 540 - 340 = 200.
		Assert.Equal("200", Text("MapBg/Head/StrExp"));	// rank 12 needs 540
		Assert.Equal("8/31", Text("MapBg/Head/StrStp"));
		AssertTime(Text("MapBg/Head/StrStpTime"), 60, false);	// 1 STP per 180 s, 120 s gone
		Assert.True(Shown("MapBg/Head/HomeInfo/Boost/BoostInformation"));
		Assert.Equal("経験値ブースト", Text("MapBg/Head/HomeInfo/Boost/BoostInformation/StrTitle"));
		// boost_time 1797120090 is 90 s after server_time.
		AssertTime(Text("MapBg/Head/HomeInfo/Boost/BoostInformation/StrTime"), 90, true);

		// 70 s on, 190 s have passed since stp_time: one STP recovered (8 to 9) and 10 s into the
		// next, so 170 s left; the boost has 20 s left.
		Later(70);
		Assert.Equal("9/31", Text("MapBg/Head/StrStp"));
		AssertTime(Text("MapBg/Head/StrStpTime"), 170, false);
		AssertTime(Text("MapBg/Head/HomeInfo/Boost/BoostInformation/StrTime"), 20, true);

		Later(30);	// boost over: the information slides out
		// 100 s after server_time the boost is over; 20 steps let the slide-out finish.
		Player.Step(20);
		Assert.False(Shown("MapBg/Head/HomeInfo/Boost/BoostInformation"));

		Later(180 * 30);	// full: no timer
		// 5400 s would recover 30 STP, more than the 22 missing, and the count stops at its
		// maximum of 31.
		Assert.Equal("31/31", Text("MapBg/Head/StrStp"));
		Assert.Equal("", Text("MapBg/Head/StrStpTime"));
	}

	[Fact]
	public void ChoosingABoostItemSendsBoostItemUseAndShowsTheBoostTime()
	{
		LoadMap();
		Assert.False(Shown("MapBg/Head/HomeInfo/Boost/BoostInformation"));
		Assert.True(Player.Tap("MapBg/Head/HomeInfo/Boost/BtnBoost"));
		Player.Step(2);
		Assert.Equal("ゴールドブースト", Text("MapBoostSel/MapBoostList/List/MapBoostTarget1/TitleFrame/Title"));
		Assert.Equal("×2", Text("MapBoostSel/MapBoostList/List/MapBoostTarget0/TitleFrame/Num"));
		Assert.True(Player.Tap("MapBoostSel/MapBoostList/List/MapBoostTarget0"));
		Player.Step(1);
		Assert.Equal("経験値ブーストを使用しますか？", Text("CommonWindow/Window/Body"));
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.True(Player.RunUntil(() => Shown("MapBg/Head/HomeInfo/Boost/BoostInformation"), 3000));
		// The exp boost item is id 2030; one is left in stock after the use and its boost runs
		// 3600 s.
		Assert.True(Asked("GET /BoostItemUse.do?id=2030"));
		Assert.Equal("経験値ブーストを使用しました。", Text("CommonWindow/Window/Body"));
		AssertTime(Text("MapBg/Head/HomeInfo/Boost/BoostInformation/StrTime"), 3600, true);
		Assert.Equal(1, Singleton<UserStatus>.GetInstance().itemStock[2030].num);

		// Another boost while one runs: the question says it overwrites.
		Player.Tap("CommonWindow/Window/Btn1");
		Player.Tap("MapBoostSel/BtnClose");
		Player.Step(30);
		Player.Tap("MapBg/Head/HomeInfo/Boost/BtnBoost");
		Player.Step(2);
		Player.Tap("MapBoostSel/MapBoostList/List/MapBoostTarget1");
		Player.Step(1);
		Assert.Equal("ゴールドブーストを使用しますか？(使用中のブーストは上書きされます)", Text("CommonWindow/Window/Body"));
	}

	// Skips the story once its skip button shows.
	static void SkipStory()
	{
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Adventure" && GameObject.Find("AdvController/BtnSkip").activeInHierarchy, 3000));
		Assert.True(Player.Tap("AdvController/BtnSkip"));
	}

	[Fact]
	public void ADungeonRowPlaysItsStoryAndSingleQuestThenTheAfterStoryBackToTheMap()
	{
		LoadMap();
		Assert.True(Player.Tap("MapDungeonFrameList/Dungeon0"));	// 5 STP: enough
		SkipStory();
		// type=0 asks for the story before the dungeon; type=1 below asks for the one after it.
		Assert.True(Asked("AdvData.do?dungeon_id=101&type=0"));
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "ActionMain", 3000));
		Assert.True(Asked("MatchingCreateRoom.do?did=101&is_open=0"));
		// The ticket is the room id the create request returned; start_mode 0 and SINGLE mark a
		// play alone.
		Assert.True(Asked("QuestStart.do?ticket_id=880001&start_mode=0&user_num=0"));
		Assert.Equal(Matching.ConnectType.SINGLE, ActionSettings.matchingType);

		// Cleared: dungeon 101 has a story after it (message_id), then the map.
		Assert.True(Player.RunUntil(() =>
		{
			// Attack is tapped every step until the quest is cleared and the scene changes.
			Player.Tap("Action2D/Buttons/Attack");
			return Application.loadedLevelName == "Adventure";
		}, 3000));
		Assert.True(Asked("QuestEnd.do?quest_clear=1&dungeon_uid=101"));
		SkipStory();
		Assert.True(Asked("AdvData.do?dungeon_id=101&type=1"));
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Map", 300));
	}

	[Fact]
	public void AJoinRowJoinsItsRoomByTheTicket()
	{
		LoadMap();
		Assert.True(Player.Tap("MapBg/m_btnJoin"));
		Assert.True(Player.RunUntil(() => GameObject.Find("MapController").GetComponent<MapController>().step == MapController.STEP.DUNGEON_CATEGORY, 300));
		Player.Step(1);
		Assert.Equal("アリア : 森の入口", Text("MapDungeonCategory/Join0/Title"));
		Assert.True(Player.Tap("MapDungeonCategory/Join0"));
		SkipStory();
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "ActionMain", 3000));
		// Joining reads the existing room 3001 and starts with that id as ticket and start_mode 2;
		// no room is created.
		Assert.True(Asked("MatchingRoomStatus.do?room_id=3001"));
		Assert.True(Asked("QuestStart.do?ticket_id=3001&start_mode=2"));
		Assert.False(Asked("MatchingCreateRoom.do"));
		Assert.Equal(Matching.ConnectType.JOIN, ActionSettings.matchingType);
	}

	[Fact]
	public void ADungeonWithTooLittleStpOffersRecoveryThatRefillsStp()
	{
		LoadMap();
		Assert.True(Player.Tap("MapDungeonFrameList/Dungeon1"));	// 12 STP
		// 12 STP against the 8 held opens the STP window with a recovery button, since the 15 CP
		// cover it.
		Assert.Equal("STP不足", Text("CommonWindow/Window/Head"));
		Assert.Equal("回復する", Text("CommonWindow/Window/Btn1/Label"));
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.True(Player.RunUntil(() => Text("MapBg/Head/StrStp") == "31/31", 3000));
		Assert.True(Asked("GET /UserRecoverAp.do?type=1"));
		Assert.Equal("STPが回復しました。", Text("CommonWindow/Window/Body"));
		// The recovery costs 10 CP: 15 before, 5 after.
		Assert.Equal(5, Singleton<UserStatus>.GetInstance().playerState.cp);

		Player.Tap("CommonWindow/Window/Btn1");
		Assert.True(Player.Tap("MapDungeonFrameList/Dungeon1"));
		// With STP full the same row opens no window and goes straight to the story of dungeon
		// 102.
		Assert.False(MonoSingleton<CommonWindow>.GetInstance().GetActive());
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Adventure", 300));
		Assert.Equal(102, ActionSettings.getDungeon().stdId);
	}

	[Fact]
	public void WithoutCpForRecoveryThePurchaseOfferEndsUnpaid()
	{
		// With 5 CP, below the 10 a recovery costs, the button offers a purchase instead.
		LoadMap(5);
		MapBg bg = GameObject.Find("MapBg").GetComponent<MapBg>();
		Player.Tap("MapDungeonFrameList/Dungeon1");
		Assert.Equal("購入する", Text("CommonWindow/Window/Btn1/Label"));
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.True(CpPurchase.visible);
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 3000));
		Assert.Equal("魂玉100個を120円で購入しますか？", Text("CommonWindow/Window/Body"));
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 3000));
		// The payment never completes: the check and start requests are sent, the completion
		// request never is.
		Assert.Equal("決済が完了しませんでした。\n購入は行われていません。", Text("CommonWindow/Window/Body"));
		Assert.True(Asked("GET /iap/CpBuyCheck.do?platform=1&store=1&product_id=jp.co.arpg.cp100"));
		Assert.True(Asked("GET /iap/StartIapPurchaseGoogle.do"));
		Assert.False(Asked("CompleteIapPurchaseGoogle"));
		Player.Step(20);
		Assert.True(bg.isHidden);	// header out while buying

		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.False(CpPurchase.visible);
		// Closing the failure message ends the purchase with CP unchanged, and the header slides
		// back in.
		Assert.Equal(5, Singleton<UserStatus>.GetInstance().playerState.cp);
		Player.Step(20);
		Assert.False(bg.isHidden);
	}

	[Fact]
	public void APurchaseTheServerRefusesShowsItsMessageAndNeverReachesTheStore()
	{
		// is_cp_buy 0 refuses the purchase; the server's message is shown in place of the store
		// dialog.
		m_Server.Replies["CpBuyCheck"] = "{\"res_code\":0,\"is_cp_buy\":0,\"message\":\"今月の購入上限に達しています。\"}";
		LoadMap(5);
		Player.Tap("MapDungeonFrameList/Dungeon1");
		Player.Tap("CommonWindow/Window/Btn1");
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 3000));
		Player.Tap("CommonWindow/Window/Btn1");
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 3000));
		Assert.Equal("今月の購入上限に達しています。", Text("CommonWindow/Window/Body"));
		Assert.False(Asked("StartIapPurchaseGoogle"));
		Player.Tap("CommonWindow/Window/Btn1");
		Assert.False(CpPurchase.visible);
	}

	[Fact]
	public void AFailedLoadShowsTheErrorAndLeavesTheMapUnfilled()
	{
		// A non-zero res_code on the dungeon list stops the load: the body starts with the
		// server's msg and the controller stays in LOAD with no rows built.
		m_Server.Replies["QuestDungeon"] = "{\"res_code\":2001,\"msg\":\"メンテナンス中のエリアです\"}";
		Player.LoadScene("Map");
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 3000));
		Player.Step(5);
		Assert.StartsWith("メンテナンス中のエリアです", Text("CommonWindow/Window/Body"));
		Assert.Equal(MapController.STEP.LOAD, GameObject.Find("MapController").GetComponent<MapController>().step);
		Assert.Equal(0, GameObject.Find("MapDungeonFrameList").transform.childCount);
	}
}
