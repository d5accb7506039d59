/*
 * Loads the Guild scene after the base class's reboot and drives its ticker, contributors list and
 * LINE invite through taps, checking labels and the requests the test's GameServer logged.
 * LoadGuild is the shared entry and waits for GuildHome.do and an idle RequestManager. Notice
 * replaces the Home reply with a single info entry, so the ticker shows that entry. The LINE
 * sign-in profile is set per test and cleared before the base teardown.
 */
using UnityEngine;
using Xunit;

// Guild scene as the host builds it: the info ticker's banner, the contributors popup and its friend detail
// (UserDetail.do), and a LINE friend row's invite (LINE message through the sign-in stand-in, then LineInvite.do).
[Collection("Engine")]
public class GuildTests : GameTest
{
	/// <summary>
	/// Uses the base default, so each test starts from Title after a logout reboot.
	/// </summary>
	public GuildTests()
	{
		// Home calls and chat news another test may have left (the ticker would show them first).
		Singleton<UserStatus>.GetInstance().playerHomePopup = null;
		Singleton<UserStatus>.GetInstance().chatPopup = null;
	}

	public override void Dispose()
	{
		// Cleared before base.Dispose so that the next test starts without a signed-in profile.
		LGCoreLite.LGCoreLiteAPI.SignedInProfile = null;
		base.Dispose();
	}

	void LoadGuild()
	{
		Player.LoadScene("Guild");
		// Waits until the home data has arrived and no request is still running, then steps two
		// more frames so the screen can fill.
		Assert.True(Player.RunUntil(() => Asked("GuildHome.do") && !MonoSingleton<RequestManager>.GetInstance().GetIsRequesting(), 3000));
		Player.Step(2);
	}

	// Opens the LINE friend list and asks to invite the first row's friend.
	void InviteFirstFriend()
	{
		LoadGuild();
		Assert.True(Player.Tap("GuildBg/BtnLineInvite"));
		Assert.True(Player.RunUntil(() => Asked("LineFriendList.do") && !MonoSingleton<RequestManager>.GetInstance().GetIsRequesting(), 3000));
		// The first row is checked before it is used.
		Assert.Equal("たろう", Text("LineFriendListFrame0/NameBase/Name"));
		// LINE is set up (and the profile asked) before the user gets to the row, as after the title.
		Assert.True(Player.RunUntil(() => MonoSingleton<AppModuleScript>.GetInstance().getLineManager().IsReady(), 100));
		Player.Step(2);
		// The tap brings up a confirm window, and Btn1 accepts it.
		Assert.True(Player.Tap("LineFriendListFrame0/InviteBtn"));
		Assert.Equal("たろうさんをLINEで招待しますか？", Text("CommonWindow/Window/Body"));
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
	}

	// The home state with one notice (name, banner action and its value).
	void Notice(string name, int action, string value)
	{
		// Builds the reply by plain string concatenation: action goes in as a number and value as
		// a string, so name and value must not contain quotes.
		m_Server.Replies["Home"] = "{\"res_code\":0,\"server_time\":1797120000,\"state\":{\"level\":12,\"exp\":340,\"cp\":15,\"info_list\":[{\"name\":\"" + name + "\",\"action\":" + action + ",\"action_value\":\"" + value + "\"}]}}";
	}

	[Fact]
	public void TheShownNoticesBannerOpensItsGacha()
	{
		// The action value is the cast GACHA enum member, and "12" becomes the gacha to start
		// with.
		Notice("ガチャ「星の剣」開催中！", (int)GameData.BANNER_ACTION.GACHA, "12");
		LoadGuild();
		Assert.Equal("ガチャ「星の剣」開催中！", Text("GuildBg/HomeInfo/m_trTextBase/InformationText"));
		Assert.True(Player.Tap("GuildBg/HomeInfo/BtnInfo"));
		Player.Step(2);
		Assert.Equal("Gacha", Application.loadedLevelName);
		// The banner's value reaches UserStatus as the id 12.
		Assert.Equal(12, Singleton<UserStatus>.GetInstance().mGachaStartId);
	}

	[Fact]
	public void APickedUpUsersBannerOpensTheirDetail()
	{
		// PICKUP_USER with "2002" makes the banner ask for that user's detail.
		Notice("注目のプレイヤー", (int)GameData.BANNER_ACTION.PICKUP_USER, "2002");
		LoadGuild();
		Assert.True(Player.Tap("GuildBg/HomeInfo/BtnInfo"));
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonUserStatus>.GetInstance().isActive, 3000));
		Assert.True(Asked("UserDetail.do?user_id=2002&is_npc=0"));
		Assert.Equal("ミナ", Text("CommonUserStatus/Window/Name"));
		// The Stat label reads NONE here but NPC for the contributor, though both requests send
		// is_npc=0.
		Assert.Equal("NONE", Text("CommonUserStatus/Window/Stat"));
	}

	[Fact]
	public void ContributorsByGuildPointOpenAFriendsDetail()
	{
		LoadGuild();
		Assert.True(Player.Tap("GuildBg/BtnContributor"));
		Player.Step(2);
		// The title shows the count of contributors from the guild reply.
		Assert.Equal("ギルド貢献者 3人", Text("GuildContributor/Title/StrTitle"));
		Assert.Equal("ミナ", Text("GuildMemberListFrame20/Name"));
		Assert.Equal("ソラ", Text("GuildMemberListFrame21/Name"));
		Assert.Equal("1日前", Text("GuildMemberListFrame21/LoginTime"));

		Assert.True(Player.Tap("GuildMemberListFrame20/DetailBtn"));
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonUserStatus>.GetInstance().isActive, 3000));
		Assert.True(Asked("UserDetail.do?user_id=2002&is_npc=0"));
		Assert.Equal("ミナ", Text("CommonUserStatus/Window/Name"));
		Assert.Equal("NPC", Text("CommonUserStatus/Window/Stat"));
		Assert.Equal("16分前", Text("CommonUserStatus/Window/LoginTime"));
	}

	[Fact]
	public void LineInviteSendsTheMessageThenTellsTheServer()
	{
		LGCoreLite.LGCoreLiteAPI.SignedInProfile = new LGCoreLite.UserProfile("Uself", "じぶん", "", "");
		InviteFirstFriend();
		Assert.True(Player.RunUntil(() => Text("CommonWindow/Window/Body") == "招待を送りました。", 3000));
		// The invite is sent with the signed-in profile's id as the inviter and the row's friend
		// id as the target.
		Assert.True(Asked("LineInvite.do?inviter_user_id=Uself&target_user_id=U1001"));
		Assert.Equal("3", Text("LineInvitation/InvitationNum"));
		// After a successful invite the row's stone icon is off.
		Assert.False(GameObject.Find("LineFriendListFrame0/RareStoneIcon").GetComponent<UITexture>().enabled);
	}

	[Fact]
	public void LineInviteOfAnAlreadyInvitedFriendSaysSo()
	{
		// is_already=1 with is_success=0 marks the friend as already invited; the count from this
		// reply is 2.
		m_Server.Replies["LineInvite"] = "{\"res_code\":0,\"is_success\":0,\"invitation_number\":2,\"is_reward\":0,\"is_already\":1}";
		LGCoreLite.LGCoreLiteAPI.SignedInProfile = new LGCoreLite.UserProfile("Uself", "じぶん", "", "");
		InviteFirstFriend();
		// Its result is not asserted; the next line checks the same text so that a timeout fails
		// with a clear message.
		Player.RunUntil(() => Text("CommonWindow/Window/Body") == "このフレンドはすでに招待済みです。", 3000);
		Assert.Equal("このフレンドはすでに招待済みです。", Text("CommonWindow/Window/Body"));
		Assert.Equal("2", Text("LineInvitation/InvitationNum"));
		Assert.True(GameObject.Find("LineFriendListFrame0/RareStoneIcon").GetComponent<UITexture>().enabled);
	}

	[Fact]
	public void LineInviteWithoutLineSignInOffersToSendAgain()
	{
		// No sign-in profile is set, so the LINE message is not sent.
		InviteFirstFriend();
		Player.Step(1);
		Assert.Equal("招待を送れませんでした。もう一度送りますか？", Text("CommonWindow/Window/Body"));
		// Without the message, LineInvite.do is never requested.
		Assert.False(Asked("LineInvite.do"));
	}
}
