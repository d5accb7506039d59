/*
 * Drives the Menu scene with Player taps, touches and steps and checks the home panels, the saved
 * options and the requests in the test server's log. Each test starts with LoadMenu, then reads
 * labels and active flags below MenuPanel through Go, Text and Shown. The constructor resets the
 * UserStatus and LocalSaveData singletons and the static redirect, trade index and clipboard
 * fields, and Dispose resets both singletons again, so no test starts with another's state.
 */
using UnityEngine;
using Xunit;

// Home (Menu scene) panels as the host builds them and MenuController opens them, against the game-server stand-in.
[Collection("Engine")]
public class HomeTests : GameTest
{
	/// <summary>
	/// base(false) goes to GameTest unchanged; the static fields set here outlive a test, so each
	/// goes back to its starting value: no trade menu chosen (-1), no redirect mode, an empty
	/// clipboard text.
	/// </summary>
	public HomeTests() : base(false)
	{
		Fresh<UserStatus>();
		Fresh<LocalSaveData>();
		MenuHomeMain.tradeMenuIdx = -1;
		MenuController.mInitModeRedirect = MenuController.MODE.NO;
		CopyClipBoardPlugin.text = string.Empty;
	}

	public override void Dispose()
	{
		// The base teardown runs first, then both singletons are replaced, so the next test does
		// not inherit this one's user or saved settings.
		base.Dispose();
		Fresh<UserStatus>();
		Fresh<LocalSaveData>();
	}

	// Paths below the Menu scene's MenuPanel.
	static GameObject Go(string path)
	{
		// Text and Shown use this result directly, so a path that finds nothing makes them throw
		// instead of reporting an empty or hidden object.
		return GameObject.Find("MenuPanel/" + path);
	}

	/// <summary>
	/// new hides the inherited helper of the same name, so paths in this class start below
	/// MenuPanel: Text("LoginBonus/m_title") reads MenuPanel/LoginBonus/m_title.
	/// </summary>
	static new string Text(string path)
	{
		return Go(path).GetComponent<UILabel>().text;
	}

	static new bool Shown(string path)
	{
		return Go(path).activeInHierarchy;
	}

	// The Menu scene on its home (the panels open once the home data is in).
	void LoadMenu()
	{
		Player.LoadScene("Menu");
		// All three must hold at once: login bonus loaded, mode select on screen and no request
		// open, so later taps do not race a pending reply.
		Assert.True(Player.RunUntil(() => Singleton<UserStatus>.GetInstance().playerLoginBonus != null && Shown("TrainSelMode")
			&& !MonoSingleton<RequestManager>.GetInstance().GetIsRequesting(), 3000));
	}

	[Fact]
	public void TrainingModeSelectOpensTheChosenScreenAndTheRedirectOnesStayHome()
	{
		LoadMenu();
		Assert.False(Shown("MenuController/MenuEquipMain"));
		Assert.True(Player.Tap("MenuPanel/TrainSelMode/BtnTrain"));	// no training screen in the commit: home again
		Player.Step(2);
		Assert.True(Shown("TrainSelMode"));
		Assert.True(Player.Tap("MenuPanel/TrainSelMode/BtnEquip"));
		Assert.True(Player.RunUntil(() => Shown("MenuController/MenuEquipMain/Weapon/Name") && Text("MenuController/MenuEquipMain/Weapon/Name") == "ロングソード", 3000));
		Assert.False(Shown("TrainSelMode"));

		// The exchange menu's shop button reloads the scene on the shop, which the commit does not hold: the home.
		Assert.True(Player.Tap("MenuPanel/SubExchange/Btn0"));
		Assert.Equal(MenuController.MODE.ITEM_SHOP, MenuController.mInitModeRedirect);
		Assert.True(Player.RunUntil(() => Shown("TrainSelMode"), 3000));
		// Once the home is back the redirect has been reset to NO, and the equip screen stays
		// closed.
		Assert.Equal(MenuController.MODE.NO, MenuController.mInitModeRedirect);
		Assert.False(Shown("MenuController/MenuEquipMain"));
		Assert.True(Player.Tap("MenuPanel/TrainSelMode/BtnGacha"));
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Gacha", 30));
	}

	[Fact]
	public void TickerCyclesItsInfosAndShowsThePopupsTheServerReports()
	{
		// The two local infos bracket two texts that come from the server: first info, then the
		// matching status and the group chat popup answered by the two requests asserted at the
		// end, then the second info without its [blink] prefix.
		PlayerData.PubInfo info1 = new PlayerData.PubInfo();
		info1.name = "メンテナンスのお知らせ";
		PlayerData.PubInfo info2 = new PlayerData.PubInfo();
		info2.name = "[blink]新イベント開催中";
		Singleton<UserStatus>.GetInstance().playerHomePub.infoList.Add(info1);
		Singleton<UserStatus>.GetInstance().playerHomePub.infoList.Add(info2);
		LoadMenu();
		string label = "MenuHomeInfo/m_trTextBase/InformationText";
		Assert.True(Player.RunUntil(() => Text(label) == "メンテナンスのお知らせ", 3000));
		Assert.True(Player.RunUntil(() => Text(label) == "アリアさんがはじまりの森の参加者を募集中！", 400));
		Assert.True(Player.RunUntil(() => Text(label) == "グループチャット：今夜ボス行きませんか？", 400));
		Assert.True(Player.RunUntil(() => Text(label) == "新イベント開催中", 400));
		Assert.True(Asked("/MatchingFindCurrentStatus.do"));
		Assert.True(Asked("/ChatPopup.do?pre_time=0"));
	}

	[Fact]
	public void OptionsChangeAndSurviveARestart()
	{
		LoadMenu();
		// Each tap changes one saved option, read back after the restart as m_controlType 1,
		// CamCtrlDir Opposite and allowHomeCall false.
		Assert.True(Player.Tap("MenuPanel/MenuHomeControlSetting/Setting1/BtnWrapper/ManualBtn"));
		Assert.True(Player.Tap("MenuPanel/MenuHomeControlSetting/Setting1/RightBtn"));
		Assert.True(Player.Tap("MenuPanel/MenuHomeControlSetting/Setting2/Scroll/CameraDirection/ReverseBtn"));
		Assert.True(Player.Tap("MenuPanel/MenuHomeInviRequestSetting/BtnAll/Toggle"));
		Assert.True(Player.Touch("MenuPanel/MenuHomeSoundSetting/SliderBGM", null, new Vector2(-75f, 0f), 5));	// 1 to 0.25 on its 100 px
		Player.Step(1);
		Assert.True(Player.Tap("MenuPanel/TrainSelMode/BtnMap"));	// leaving the home saves the sound page (OnDisable)
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Map"));

		// Player.Reset and a new LocalSaveData drop everything held in memory, so the values below
		// can only come from what was saved before leaving.
		Player.Reset();
		Fresh<LocalSaveData>();
		LoadMenu();
		LocalSaveData save = Singleton<LocalSaveData>.GetInstance();
		Assert.Equal(1, save.m_controlType);
		Assert.Equal(LocalSaveData.CamCtrlDir.Opposite, save.m_CamCtrlDir);
		Assert.False(save.allowHomeCall);
		Assert.Equal(0.25f, save.m_soundVolBgm);
		// The chosen control button shows as disabled and the invite toggle in its Off state.
		Assert.False(Go("MenuHomeControlSetting/Setting1/BtnWrapper/ManualBtn").GetComponent<UIButton>().isEnabled);
		Assert.True(Shown("MenuHomeInviRequestSetting/BtnAll/Toggle/Off"));
		Assert.Equal(0.25f, Go("MenuHomeSoundSetting/SliderBGM").GetComponent<UISlider>().value);
	}

	[Fact]
	public void ChatPresetsAreEditedAndSavedAndAMissingOneIsEmpty()
	{
		// The server returns a single preset, so the second input must stay empty.
		m_Server.Replies["PresetList"] = "{\"res_code\":0,\"datas\":[\"よろしく！\"]}";
		LoadMenu();
		UIInput preset1 = Go("MenuMsgSetting/MenuMsgPreset/Preset1/Input").GetComponent<UIInput>();
		Assert.True(Player.RunUntil(() => preset1.value == "よろしく！"));
		Assert.Equal("", Go("MenuMsgSetting/MenuMsgPreset/Preset2/Input").GetComponent<UIInput>().value);

		Assert.True(Player.Type("MenuPanel/MenuMsgSetting/MenuMsgPreset/Preset2/Input", "またね"));
		Assert.True(Player.Tap("MenuPanel/MenuMsgSetting/Options/OptionsGoAutoWord"));	// saves the presets, then shows the auto words
		Assert.True(Player.RunUntil(() => Singleton<UserStatus>.GetInstance().mPresetMsgs[1] == "またね", 3000));
		// One request carries both presets, ids 1 and 2 paired in order with their URL-encoded
		// messages, the unchanged first one included.
		Assert.True(Asked("/PresetEdit.do?ids=1&ids=2&messages=%E3%82%88%E3%82%8D%E3%81%97%E3%81%8F%EF%BC%81&messages=%E3%81%BE%E3%81%9F%E3%81%AD"));
		MenuAutoWord autoWord = Go("MenuMsgSetting/MenuAutoWord").GetComponent<MenuAutoWord>();
		// The auto word page counts as ready when shown with the three words from the server
		// loaded; one more step fills its list labels.
		Assert.True(Player.RunUntil(() => autoWord.isShown && Singleton<UserStatus>.GetInstance().mAutoWords.Count == 3, 3000));
		Player.Step(1);
		Assert.Equal("開始", Text("MenuMsgSetting/MenuAutoWord/List/Word1/Title"));
		Assert.Equal("回復ありがとう！", Text("MenuMsgSetting/MenuAutoWord/List/Word2/Msg"));
		Assert.False(Shown("MenuMsgSetting/MenuMsgPreset"));

		LoadMenu();	// the server keeps them
		UIInput preset2 = Go("MenuMsgSetting/MenuMsgPreset/Preset2/Input").GetComponent<UIInput>();
		Assert.True(Player.RunUntil(() => preset2.value == "またね"));
	}

	[Fact]
	public void FacilityBadgesShowLevelAndRemainingCraftTime()
	{
		LoadMenu();
		Assert.True(Player.RunUntil(() => Text("Factory1/m_remainLabel").StartsWith("あと")));
		// The assertions expect a one-digit level in the Lv10 sprite with Lv1 hidden, and two
		// digit sprites (Num1, Num2) for the second facility.
		Assert.Equal("BgHeadingNum3", Go("Factory1/m_lv/Lv10").GetComponent<UISprite>().spriteName);
		Assert.False(Shown("Factory1/m_lv/Lv1"));
		Assert.False(Shown("Factory1/m_completeObj"));
		string remain = Text("Factory1/m_remainLabel");
		// About one hour remains: 01:00:00 or a time just under it is accepted, since a second may
		// pass before the label is read.
		Assert.Matches("^あと(01:00:00|00:59:[0-5][0-9])$", remain);
		Assert.True(Player.RunUntil(() => Text("Factory1/m_remainLabel") != remain, 3000));	// counts down

		Assert.Equal("BgHeadingNum1", Go("Factory2/m_lv/Lv10").GetComponent<UISprite>().spriteName);
		Assert.Equal("BgHeadingNum2", Go("Factory2/m_lv/Lv1").GetComponent<UISprite>().spriteName);
		Assert.True(Shown("Factory2/m_completeObj"));
		Assert.False(Shown("Factory2/m_remainObj"));
	}

	[Fact]
	public void LoginBonusCardStampsTodayAndLongPressShowsTheItem()
	{
		LoadMenu();
		MenuLoginBonusIcon today = Go("LoginBonus/Frame/Icon11").GetComponent<MenuLoginBonusIcon>();
		// Icon11 is today's stamp and plays; the earlier Icon10 is stamped without playing, and
		// Icon12 is unstamped but marked as a feature.
		Assert.True(Player.RunUntil(() => today.isPlay));
		Assert.True(Shown("LoginBonus/Frame/Icon11/m_goEff"));
		Assert.False(Go("LoginBonus/Frame/Icon10").GetComponent<MenuLoginBonusIcon>().isPlay);
		Assert.True(Shown("LoginBonus/Frame/Icon10/m_goEff"));
		Assert.False(Shown("LoginBonus/Frame/Icon12/m_goEff"));
		Assert.True(Shown("LoginBonus/Frame/Icon12/m_goFeature"));
		Assert.Equal("12月のログインボーナス", Text("LoginBonus/m_title"));

		Assert.True(Player.Touch("MenuPanel/LoginBonus/m_todayTarget", null, Vector2.zero, 30));	// held 1 s
		Assert.True(MonoSingleton<CommonMiscStatus>.GetInstance().isActive);
		Assert.Equal(900001, MonoSingleton<CommonMiscStatus>.GetInstance().stdId);
		Assert.True(Shown("LoginBonus"));

		Assert.True(Player.Tap("MenuPanel/LoginBonus/m_todayTarget"));	// a touch closes the card
		Assert.True(Player.RunUntil(() => Go("LoginBonus").GetComponent<MenuLoginBonus>().isEnd));
	}

	[Fact]
	public void AccountTransferPageShowsTheIdAndPeriodFromTheServerAndCopiesIt()
	{
		LoadMenu();
		// Both the id and the remaining period come from the GetAccountTransferInfo reply asserted
		// below.
		Assert.Equal("K7Q2M9XA", Text("MenuModelTransfer/EmailRegister2/PasswordWrapper/Bg/PasswordLbl"));
		Assert.Equal("あと7日0時間", Text("MenuModelTransfer/EmailRegister2/PasswordWrapper/LblPrefixPeriod"));	// in server time
		Assert.False(Shown("MenuModelTransfer/EmailRegister2/Declaration"));
		Assert.True(Asked("/common/GetAccountTransferInfo.do"));

		Assert.True(Player.Tap("MenuPanel/MenuModelTransfer/EmailRegister2/PasswordWrapper/CopyBtn"));
		Assert.Equal("K7Q2M9XA", CopyClipBoardPlugin.text);
		Assert.Equal("パスワードをコピーしました。", GameObject.Find("CommonWindow/Window/Body").GetComponent<UILabel>().text);
	}
}
