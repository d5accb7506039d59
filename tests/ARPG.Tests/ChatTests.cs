using System;
using UnityEngine;
using Xunit;

// The meeting room's chat window and the sub-quest reveal in the battle scene as the host builds it (a battle
// played to its end against the game-server stand-in).
[Collection("Engine")]
public class ChatTests : IDisposable
{
	const string Window = "Action2D/Meeting/ChatWindow";
	const string Reveal = "Action2D/ResultSubQuestReveal";

	BattleScene m_Scene;

	public ChatTests()
	{
		GameTest.Fresh<UserStatus>();
		m_Scene = new BattleScene();
	}

	public void Dispose()
	{
		m_Scene.Dispose();
		GameTest.Fresh<UserStatus>();
	}

	// Attacks until the quest ends and its result is sent, then opens the meeting room as MeetingRoom does
	// (ActionMain.startMeetingRoom) and its chat window. MeetingRoom itself is held back: alone it leaves at once,
	// and with a party its stage load (ActionSettings.StageModel) does not keep the battle scene yet.
	ActionMain OpenChat()
	{
		ActionMain main = m_Scene.Load();
		Assert.True(Player.RunUntil(() =>
		{
			Player.Tap("Action2D/Buttons/Attack");
			return main.isResultSent();
		}, 3000));
		main.CancelInvoke("startMeeting");
		main.startMeetingRoom(new GameObject("MeetingRoom").transform);
		Assert.True(Player.Tap("Action2D/Meeting/Chat"));
		Assert.True(Player.RunUntil(() => GameObject.Find(Window).activeSelf, 300));
		return main;
	}

	int Posts()
	{
		lock (m_Scene.Server.Log) return m_Scene.Server.Log.FindAll(l => l.Contains("MeetingFreeChat.do")).Count;
	}

	[Fact]
	public void TypedMessageIsPostedAndShownInTheChatLog()
	{
		OpenChat();
		Assert.True(Player.Tap(Window + "/Tabs/Input"));
		Assert.True(Player.Type(Window + "/Input/Text", "こんにちは"));
		Assert.True(Player.RunUntil(() => !GameObject.Find(Window).activeSelf, 300));
		Assert.True(m_Scene.Asked("MeetingFreeChat.do?room_id=0&message=" + Uri.EscapeDataString("こんにちは")));
		Assert.Contains("こんにちは", BattleScene.Text(Window + "/Log/Label"));
	}

	[Fact]
	public void EmptyOrUnshowableMessageIsNotSent()
	{
		OpenChat();
		Assert.True(Player.Tap(Window + "/Tabs/Input"));
		Assert.True(Player.Type(Window + "/Input/Text", ""));
		Assert.True(Player.Type(Window + "/Input/Text", "\U0001F600"));
		Player.Step(30);
		Assert.Equal(0, Posts());
		Assert.True(GameObject.Find(Window).activeSelf);
		Assert.Equal("", GameObject.Find(Window + "/Input/Text").GetComponent<UIInput>().value);
	}

	[Fact]
	public void AutoWordIsSentByItsButton()
	{
		OpenChat();
		Assert.True(m_Scene.Asked("AutowordsList.do"));
		Assert.True(Player.Tap(Window + "/Tabs/Preset2"));
		Assert.Equal("回復ありがとう！", BattleScene.Text(Window + "/Preset/Btn1"));
		Assert.True(Player.Tap(Window + "/Preset/Btn1"));
		Assert.False(GameObject.Find(Window).activeSelf);
		Assert.Contains("回復ありがとう！", BattleScene.Text(Window + "/Log/Label"));
		Assert.Contains("回復ありがとう！", BattleScene.Text("Action2D/Message"));
	}

	[Fact]
	public void SubQuestRevealShowsEachClearedSubQuestInTurn()
	{
		OpenChat();
		Assert.True(Player.Tap(Window + "/Anchor/BtnClose"));
		Assert.True(Player.Tap("Action2D/Meeting/SubQuest"));
		string frame = Reveal + "/RewardFrame/";
		UILabel msg = GameObject.Find(frame + "ContentWrapper/MessageBoard/Msg").GetComponent<UILabel>();
		Assert.True(Player.RunUntil(() => msg.alpha == 1f, 300));
		Assert.Equal("サラマンダー", BattleScene.Text(frame + "ContentWrapper/Soul1/Name"));
		Assert.Equal("ウンディーネ", BattleScene.Text(frame + "ContentWrapper/Soul2/Name"));
		Assert.Equal("火と水の精霊が手を結んだ", msg.text);
		Assert.Equal(1f, GameObject.Find(frame).transform.localScale.x);

		Assert.True(Player.Tap(frame + "OkBtn"));
		Assert.True(Player.RunUntil(() => BattleScene.Text(frame + "ContentWrapper/Soul1/Name") == "シルフ", 300));
		Assert.Equal("風と土の精霊が手を結んだ", msg.text);
		Assert.True(Player.Tap(frame + "OkBtn"));
		Assert.True(Player.RunUntil(() => !GameObject.Find(Reveal).activeSelf, 300));

		// nothing left to reveal: the button shows nothing
		Assert.True(Player.Tap("Action2D/Meeting/SubQuest"));
		Player.Step(10);
		Assert.False(GameObject.Find(Reveal).activeSelf);
	}
}
