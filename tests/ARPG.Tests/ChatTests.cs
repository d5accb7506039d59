/*
 * Drives the party flow through the real screens with Player taps and frame runs, checking both
 * what the screen shows and which requests the test's GameServer logged. Join and Clear form the
 * shared path: Join goes from the Menu home to a started ActionMain, Clear attacks until the
 * meeting room shows, and OpenChat runs both and then opens the chat window. UserStatus is emptied
 * in the constructor and again after the base teardown, so a joined room or popup from one test
 * does not reach the next.
 */
using System;
using UnityEngine;
using Xunit;

// Party play as a user reaches it: the home's ticker offers a recruiting room, its call joins it (the Photon
// stand-in's joined room holds its maker's player), the story and a two-player battle, then the meeting room with
// its chat window and sub-quest reveal.
[Collection("Engine")]
public class ChatTests : GameTest
{
	/// <summary>
	/// Scene paths of the chat window and the sub-quest reveal; most paths below are built by
	/// appending to these.
	/// </summary>
	const string Window = "Action2D/Meeting/ChatWindow";
	const string Reveal = "Action2D/ResultSubQuestReveal";

	/// <summary>
	/// false: no reboot to the Title scene, because each test loads the Menu scene itself through
	/// Join.
	/// </summary>
	public ChatTests() : base(false)
	{
		Fresh<UserStatus>();
	}

	public override void Dispose()
	{
		base.Dispose();
		// Emptied after base.Dispose as well, so whatever the teardown's reboot left in the status
		// does not reach the next test.
		Fresh<UserStatus>();
	}

	// Taps the ticker's join offer and the home call, skips the story: the battle of the joined room.
	ActionMain Join()
	{
		Player.LoadScene("Menu");
		// The ticker must show the recruiting text before its button is tapped, so the tap reaches
		// the join offer and not some other notice.
		Assert.True(Player.RunUntil(() => Text("MenuPanel/MenuHomeInfo/m_trTextBase/InformationText") == "アリアさんがはじまりの森の参加者を募集中！", 3000));
		Assert.True(Player.Tap("MenuPanel/MenuHomeInfo/BtnInfo"));
		Assert.True(Shown("MenuPanel/MenuHomeInfo/m_homeCall"));
		Assert.True(Player.Tap("MenuPanel/MenuHomeInfo/m_homeCall"));
		// Both conditions are needed: the Adventure scene can be loaded before its skip button is
		// shown, and tapping too early would fail.
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Adventure" && Shown("AdvController/BtnSkip"), 3000));
		Assert.True(Player.Tap("AdvController/BtnSkip"));
		// Returns only once the battle reports it has started, so callers can read its players
		// right away.
		Assert.True(Player.RunUntil(() => ActionMain.getInstance() != null && ActionMain.getInstance().isStarted(), 3000));
		return ActionMain.getInstance();
	}

	// Attacks until the quest is cleared and the meeting room opens.
	static void Clear()
	{
		// The condition taps Attack on every step and only turns true once the meeting room is
		// shown; each tap's own result is not asserted.
		Assert.True(Player.RunUntil(() =>
		{
			Player.Tap("Action2D/Buttons/Attack");
			return Shown("Action2D/Meeting");
		}, 3000));
	}

	void OpenChat()
	{
		Join();
		Clear();
		Assert.True(Player.Tap("Action2D/Meeting/Chat"));
		// Checks activeSelf on the window itself, not activeInHierarchy as Shown does.
		Assert.True(Player.RunUntil(() => GameObject.Find(Window).activeSelf, 300));
	}

	int Posts()
	{
		// Counts every logged chat post, read under the same lock that Asked uses on the log.
		lock (m_Server.Log) return m_Server.Log.FindAll(l => l.Contains("MeetingFreeChat.do")).Count;
	}

	[Fact]
	public void JoiningFromTheHomeCallMakesATwoPlayerBattleWhoseClearOpensTheMeetingRoom()
	{
		ActionMain main = Join();
		// Asked matches by substring, so these prove the room status check and the start with the
		// maker's id were both sent.
		Assert.True(Asked("MatchingRoomStatus.do?room_id=3001"));
		Assert.True(Asked("QuestStart.do?ticket_id=3001&start_mode=2&user_num=1&user_list=1002"));
		Assert.Equal(2, main.getPlayers().Count);
		// The maker is taken to be whichever player is not the local one.
		ActionPlayer maker = main.getPlayers().Find(p => p != main.getActionPlayer());
		Assert.Equal("1002", maker.getUserId());
		Assert.False(maker.isMine());
		Assert.False(maker.photonView.owner.isLocal);
		Assert.False(maker.isGhost());
		// The meeting room counts both players.
		Assert.Equal(2, main.MeetingPlayerNum);

		Clear();
		Assert.True(Asked("QuestEnd.do?quest_clear=1&dungeon_uid=101"));
		Assert.True(Shown("Action2D/Meeting/Exit"));
		Assert.True(Player.Tap("Action2D/Meeting/Exit"));	// joined from the home: back to the Menu
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Menu", 300));
		// Leaving the meeting room also tears down the battle's ActionMain.
		Assert.Null(ActionMain.getInstance());
	}

	[Fact]
	public void TypedMessageIsPostedAndShownInTheChatLog()
	{
		OpenChat();
		Assert.True(Player.Tap(Window + "/Tabs/Input"));
		Assert.True(Player.Type(Window + "/Input/Text", "こんにちは"));
		// Submitting the typed text closes the window.
		Assert.True(Player.RunUntil(() => !GameObject.Find(Window).activeSelf, 300));
		// The message is sent percent-encoded as UTF-8, as Uri.EscapeDataString produces it.
		Assert.True(Asked("MeetingFreeChat.do?room_id=3001&message=" + Uri.EscapeDataString("こんにちは")));
		Assert.Contains("こんにちは", Text(Window + "/Log/Label"));
	}

	[Fact]
	public void EmptyOrUnshowableMessageIsNotSent()
	{
		OpenChat();
		int posts = Posts();	// the start's auto word
		Assert.True(Player.Tap(Window + "/Tabs/Input"));
		// First an empty text, then a single emoji, which is a surrogate pair outside the Basic
		// Multilingual Plane.
		Assert.True(Player.Type(Window + "/Input/Text", ""));
		Assert.True(Player.Type(Window + "/Input/Text", "\U0001F600"));
		Player.Step(30);
		// An unchanged count means neither input was posted.
		Assert.Equal(posts, Posts());
		Assert.True(GameObject.Find(Window).activeSelf);
		// The window stays open, and the rejected text is cleared from the input.
		Assert.Equal("", GameObject.Find(Window + "/Input/Text").GetComponent<UIInput>().value);
	}

	[Fact]
	public void AutoWordIsSentByItsButton()
	{
		OpenChat();
		Assert.True(Asked("AutowordsList.do"));
		Assert.True(Player.Tap(Window + "/Tabs/Preset2"));
		// The second preset tab fills its buttons from the auto words fetched earlier.
		Assert.Equal("回復ありがとう！", Text(Window + "/Preset/Btn1"));
		Assert.True(Player.Tap(Window + "/Preset/Btn1"));
		Assert.False(GameObject.Find(Window).activeSelf);
		Assert.Contains("回復ありがとう！", Text(Window + "/Log/Label"));
		// An auto word shows in the chat log and in the battle's message line.
		Assert.Contains("回復ありがとう！", Text("Action2D/Message"));
	}

	[Fact]
	public void SubQuestRevealShowsEachClearedSubQuestInTurn()
	{
		OpenChat();
		Assert.True(Player.Tap(Window + "/Anchor/BtnClose"));
		Assert.True(Player.Tap("Action2D/Meeting/SubQuest"));
		string frame = Reveal + "/RewardFrame/";
		UILabel msg = GameObject.Find(frame + "ContentWrapper/MessageBoard/Msg").GetComponent<UILabel>();
		// An alpha of 1 means the message has fully faded in, so the first reveal is complete.
		Assert.True(Player.RunUntil(() => msg.alpha == 1f, 300));
		Assert.Equal("サラマンダー", Text(frame + "ContentWrapper/Soul1/Name"));
		Assert.Equal("ウンディーネ", Text(frame + "ContentWrapper/Soul2/Name"));
		Assert.Equal("火と水の精霊が手を結んだ", msg.text);
		Assert.Equal(1f, GameObject.Find(frame).transform.localScale.x);

		Assert.True(Player.Tap(frame + "OkBtn"));
		// OK moves the reveal on to the next cleared sub-quest in the same frame.
		Assert.True(Player.RunUntil(() => Text(frame + "ContentWrapper/Soul1/Name") == "シルフ", 300));
		Assert.Equal("風と土の精霊が手を結んだ", msg.text);
		Assert.True(Player.Tap(frame + "OkBtn"));
		// After the last one, OK closes the reveal.
		Assert.True(Player.RunUntil(() => !GameObject.Find(Reveal).activeSelf, 300));

		// nothing left to reveal: the button shows nothing
		Assert.True(Player.Tap("Action2D/Meeting/SubQuest"));
		Player.Step(10);
		Assert.False(GameObject.Find(Reveal).activeSelf);
	}
}
