using System;
using UnityEngine;
using Xunit;

// Map scene as the host builds it: header (level, exp, STP and boost countdowns), boost use, STP recovery
// from a dungeon row, and the CP purchase that the store stand-in leaves unpaid.
[Collection("Engine")]
public class MapTests : GameTest
{
	const string HOME = "{\"res_code\":0,\"server_time\":1797120000,\"state\":{\"level\":12,\"exp\":340,\"stp_val\":8,\"stp_time\":1797119880,\"cp\":{0},\"boost_time\":{1},\"boost_title\":\"経験値ブースト\"}}";

	void LoadMap(int cp = 15, long boostTime = 0)
	{
		m_Server.Replies["Home"] = HOME.Replace("{0}", cp.ToString()).Replace("{1}", boostTime.ToString());
		Player.LoadScene("Map");
		Assert.True(Player.RunUntil(() => GameObject.Find("MapController").GetComponent<MapController>().step == MapController.STEP.DUNGEON_SEL, 3000));
		Player.Step(1);
	}

	// Moves the server clock on by sec seconds.
	static void Later(long sec)
	{
		Singleton<UserStatus>.GetInstance().playerBasic.serverTimeDiff += sec;
		Player.Step(1);
	}

	// "mm:ss" / "hh:mm:ss" of remain seconds, or of one second less (a second may tick while stepping).
	static void AssertTime(string label, long remain, bool hours)
	{
		Func<long, string> f = s => hours ? string.Format("{0:D2}:{1:D2}:{2:D2}", s / 3600, s / 60 % 60, s % 60) : string.Format("{0:D2}:{1:D2}", s / 60, s % 60);
		Assert.Contains(label, new[] { f(remain), f(remain - 1) });
	}

	[Fact]
	public void HeaderShowsTheStateAndCountsDownStpAndBoost()
	{
		LoadMap(15, 1797120090);
		Assert.Equal("12", Text("MapBg/Head/StrLv"));
		Assert.Equal("200", Text("MapBg/Head/StrExp"));	// rank 12 needs 540
		Assert.Equal("8/31", Text("MapBg/Head/StrStp"));
		AssertTime(Text("MapBg/Head/StrStpTime"), 60, false);	// 1 STP per 180 s, 120 s gone
		Assert.True(Shown("MapBg/Head/HomeInfo/Boost/BoostInformation"));
		Assert.Equal("経験値ブースト", Text("MapBg/Head/HomeInfo/Boost/BoostInformation/StrTitle"));
		AssertTime(Text("MapBg/Head/HomeInfo/Boost/BoostInformation/StrTime"), 90, true);

		Later(70);
		Assert.Equal("9/31", Text("MapBg/Head/StrStp"));
		AssertTime(Text("MapBg/Head/StrStpTime"), 170, false);
		AssertTime(Text("MapBg/Head/HomeInfo/Boost/BoostInformation/StrTime"), 20, true);

		Later(30);	// boost over: the information slides out
		Player.Step(20);
		Assert.False(Shown("MapBg/Head/HomeInfo/Boost/BoostInformation"));

		Later(180 * 30);	// full: no timer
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

	[Fact]
	public void ADungeonWithTooLittleStpOffersRecoveryThatRefillsStp()
	{
		LoadMap();
		MapDungeonFrameList list = GameObject.Find("MapDungeonFrameList").GetComponent<MapDungeonFrameList>();
		Assert.True(Player.Tap("MapDungeonFrameList/Dungeon0"));	// 5 STP: enough
		Assert.False(MonoSingleton<CommonWindow>.GetInstance().GetActive());
		Assert.Equal(101, list.selected.stdId);

		Assert.True(Player.Tap("MapDungeonFrameList/Dungeon1"));	// 12 STP
		Assert.Equal("STP不足", Text("CommonWindow/Window/Head"));
		Assert.Equal("回復する", Text("CommonWindow/Window/Btn1/Label"));
		Assert.Equal(101, list.selected.stdId);
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.True(Player.RunUntil(() => Text("MapBg/Head/StrStp") == "31/31", 3000));
		Assert.True(Asked("GET /UserRecoverAp.do?type=1"));
		Assert.Equal("STPが回復しました。", Text("CommonWindow/Window/Body"));
		Assert.Equal(5, Singleton<UserStatus>.GetInstance().playerState.cp);

		Player.Tap("CommonWindow/Window/Btn1");
		Assert.True(Player.Tap("MapDungeonFrameList/Dungeon1"));
		Assert.False(MonoSingleton<CommonWindow>.GetInstance().GetActive());
		Assert.Equal(102, list.selected.stdId);
	}

	[Fact]
	public void WithoutCpForRecoveryThePurchaseOfferEndsUnpaid()
	{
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
		Assert.Equal("決済が完了しませんでした。\n購入は行われていません。", Text("CommonWindow/Window/Body"));
		Assert.True(Asked("GET /iap/CpBuyCheck.do?platform=1&store=1&product_id=jp.co.arpg.cp100"));
		Assert.True(Asked("GET /iap/StartIapPurchaseGoogle.do"));
		Assert.False(Asked("CompleteIapPurchaseGoogle"));
		Player.Step(20);
		Assert.True(bg.isHidden);	// header out while buying

		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.False(CpPurchase.visible);
		Assert.Equal(5, Singleton<UserStatus>.GetInstance().playerState.cp);
		Player.Step(20);
		Assert.False(bg.isHidden);
	}

	[Fact]
	public void APurchaseTheServerRefusesShowsItsMessageAndNeverReachesTheStore()
	{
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
		m_Server.Replies["QuestDungeon"] = "{\"res_code\":2001,\"msg\":\"メンテナンス中のエリアです\"}";
		Player.LoadScene("Map");
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 3000));
		Player.Step(5);
		Assert.StartsWith("メンテナンス中のエリアです", Text("CommonWindow/Window/Body"));
		Assert.Equal(MapController.STEP.LOAD, GameObject.Find("MapController").GetComponent<MapController>().step);
		Assert.Equal(0, GameObject.Find("MapDungeonFrameList").transform.childCount);
	}
}
