/*
 * Loads the Adventure or ActionMain scene with static dungeon and story settings and follows the
 * requests in the test server's log, the message window, the common error window and the matching
 * state. The constructor clears the static dungeon, story id and story type before each test,
 * since they outlive a scene and a test; tests that need other values set them before loading.
 * Overriding an entry in m_Server.Replies turns a single request into an error or an empty answer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The story (Adventure scene as the host builds it) against the game-server stand-in on 127.0.0.1: its
// requests, the messages shown tap by tap, the end by the story's type, single matching into the battle,
// and the meeting room's way out.
[Collection("Engine")]
public class StoryTests : GameTest
{
	public StoryTests()
	{
		// Left this way, the scene opens the first quest's story, dungeon 10101, which the skip
		// tests rely on.
		ActionSettings.setDungeon(null);
		AdvController.m_dungeonId = 0;
		AdvController.m_advType = AdvData.TYPE.BEFORE_DUNGEON;
	}

	static bool ErrorShown()
	{
		// Exists is checked first, so GetInstance is only reached once a common window is there.
		return MonoSingleton<CommonWindow>.Exists() && MonoSingleton<CommonWindow>.GetInstance().GetActive();
	}

	// Unlike GameTest.Shown, an object not there is not shown.
	static new bool Shown(string path)
	{
		GameObject go = GameObject.Find(path);
		return go != null && go.activeInHierarchy;
	}

	// Taps until the shown message is whole and the next one (or the end) comes; returns the messages seen.
	static List<string> TapThrough(Func<bool> end)
	{
		List<string> seen = new List<string>();
		Assert.True(Player.RunUntil(() =>
		{
			string mes = Shown("AdvController/AdvMesWindow") ? Text("AdvController/AdvMesWindow/MessageStr") : "";
			// A message counts only with its cursor shown, i.e. fully written, and only once, so
			// repeated taps on one message add nothing.
			if (mes.Length > 0 && Shown("AdvController/AdvMesWindow/Cursor") && !seen.Contains(mes))
			{
				seen.Add(mes);
			}
			// The tap goes every step, finishing a message being written or moving on to the next.
			Player.Tap("AdvController");
			return end();
		}, 3000));
		return seen;
	}

	[Fact]
	public void StoryAfterTheQuestShowsItsMessagesInOrderThenGoesBackToTheMap()
	{
		SSvQuestDungeon d = new SSvQuestDungeon();
		d.dungeon_id = 10101;
		d.world_id = 1;
		ActionSettings.setDungeon(new Quest.Dungeon(d));
		AdvController.m_dungeonId = 10101;
		AdvController.m_advType = AdvData.TYPE.AFTER_DUNGEON;
		Player.LoadScene("Adventure");
		Assert.True(Player.RunUntil(() => Shown("AdvController/AdvMesWindow"), 3000));
		// Loading the scene directly also asks for the user, tutorial, actors, master data, home
		// and current actor; the story's request carries type=1 for AFTER_DUNGEON.
		foreach (string api in new[] { "UserBasicData.do", "TutorialLoad.do", "ActorList.do", "GetBaseData.do", "Home.do", "CurrentActor.do", "AdvData.do?dungeon_id=10101&type=1" })
		{
			Assert.True(Asked(api), api);
		}
		Assert.False(Asked("QuestDungeonStdId.do"));	// only the first quest's story before it asks for the dungeon
		Assert.Equal("アルト", Singleton<UserStatus>.GetInstance().playerActor.name);

		Assert.True(Player.RunUntil(() => Text("AdvController/AdvMesWindow/MessageStr").Length > 0, 300));
		Assert.Equal("フェアリー", Text("AdvController/AdvMesWindow/NameFrame/NameStr"));
		List<string> seen = TapThrough(() => Application.loadedLevelName == "Map");
		Assert.Equal(new[] { "ようこそ、冒険者さん！", "この森の奥に魔物が住みついてしまったの。", "一緒に倒しに行きましょう！" }, seen);
		// The after-story of this world 1 dungeon returns to the map with the start world set to
		// NORMAL_MAX.
		Assert.Equal(GameData.WORLD_ID.NORMAL_MAX, Singleton<UserStatus>.GetInstance().mMapStartWorldId);
		Assert.False(Asked("MatchingCreateRoom.do"));
	}

	[Fact]
	public void AVoiceInTheStoryPlaysAtTheVoiceVolume()
	{
		LocalSaveData save = Singleton<LocalSaveData>.GetInstance();
		float keep = save.m_soundVolVoice;
		save.m_soundVolVoice = 0.3f;
		try
		{
			// A single story step with a sound, enough for the SoundManager to create the voice
			// source.
			m_Server.Replies["AdvData"] = "{\"res_code\":0,\"adv_data_list\":[{\"step\":1,\"command\":4,\"wait_tap\":1,\"chara_name\":\"フェアリー\",\"message\":\"がんばって！\",\"sound\":\"voice_fairy_01\"}]}";
			Player.LoadScene("Adventure");
			AudioSource voice = null;
			Assert.True(Player.RunUntil(() =>
			{
				if (MonoSingleton<SoundManager>.Exists())
				{
					voice = Array.Find(MonoSingleton<SoundManager>.GetInstance().GetComponentsInChildren<AudioSource>(), a => a.gameObject.name == SoundManager.KEY_VOICE);
				}
				return voice != null;
			}, 3000));
			Assert.Equal(0.3f, voice.volume, 3);
		}
		finally
		{
			// LocalSaveData is shared between tests, so the volume is restored even when an
			// assertion fails.
			save.m_soundVolVoice = keep;
		}
	}

	[Fact]
	public void ServerErrorShowsTheErrorWindowAndTheStoryWaitsUntilTheResendAnswers()
	{
		// The master data first (GetBaseData), then the story (AdvData).
		m_Server.Replies["GetBaseData"] = "{\"res_code\":500,\"state\":1,\"msg\":\"混雑しています\"}";
		m_Server.Replies["AdvData"] = "{\"res_code\":500,\"state\":1,\"msg\":\"メンテナンス中\"}";
		Player.LoadScene("Adventure");
		// GetBaseData fails first; during 60 steps with the error open no AdvData request is made.
		Assert.True(Player.RunUntil(ErrorShown, 3000));
		Assert.Contains("混雑しています", Text("CommonWindow/Window/Body"));
		Player.Step(60);
		Assert.False(Asked("AdvData.do"));
		m_Server.Replies.Remove("GetBaseData");
		// Btn1 resends the failed request, which now gets the normal reply: GetBaseData is asked
		// twice in all, then AdvData follows.
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.True(Player.RunUntil(() => Asked("AdvData.do"), 3000));
		lock (m_Server.Log) Assert.Equal(2, m_Server.Log.FindAll(l => l.Contains("GetBaseData.do")).Count);
		Assert.True(MonoSingleton<RequestManager>.GetInstance().GetIsEnableMasterData());

		Assert.True(Player.RunUntil(ErrorShown, 3000));
		Assert.Contains("メンテナンス中", Text("CommonWindow/Window/Body"));
		Player.Step(60);
		Assert.False(Shown("AdvController/AdvMesWindow"));
		Assert.False(Shown("AdvController/BtnSkip"));
		// While AdvData's error is open the request stays pending and neither the message window
		// nor the skip button shows.
		Assert.True(MonoSingleton<RequestManager>.GetInstance().GetIsRequesting());

		m_Server.Replies.Remove("AdvData");
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));
		Assert.True(Player.RunUntil(() => Shown("AdvController/AdvMesWindow"), 3000));
		// Again one resend: two AdvData requests in all, and the story opens.
		lock (m_Server.Log) Assert.Equal(2, m_Server.Log.FindAll(l => l.Contains("AdvData.do")).Count);
	}

	[Fact]
	public void SkippingTheFirstStoryMatchesSingleAndStartsTheBattle()
	{
		Player.LoadScene("Adventure");
		Assert.True(Player.RunUntil(() => Shown("AdvController/BtnSkip"), 3000));
		Assert.True(Asked("QuestDungeonStdId.do?dungeon_uid=10101"));
		Assert.True(Asked("DeckList.do"));
		Assert.True(Player.Tap("AdvController/BtnSkip"));
		// QuestStart is sent only after the room exists; its id 880001 becomes the ticket.
		Assert.True(Player.RunUntil(() => Asked("QuestStart.do") && MenuMatching.GetState() == MenuMatching.STATE.HAS_CONNECTION, 3000));
		Assert.Equal(880001, MenuMatching.GetDungeonParam().room_id);
		Assert.True(Asked("MatchingCreateRoom.do?did=10101&is_open=0"));
		Assert.True(Asked("QuestStart.do?ticket_id=880001&start_mode=0&user_num=0"));
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "ActionMain", 300));
		Assert.Equal(10101, ActionSettings.getDungeon().stdId);
		Assert.Equal(Matching.CONNECTION_STATE.HAS_CONNECTION, ActionSettings.Matching.getConnectionState());
	}

	[Fact]
	public void RoomTheServerCannotCreateShowsTheMatchingErrorAndGoesBackToTheMenu()
	{
		// room_id 0 in the reply counts as no room created.
		m_Server.Replies["MatchingCreateRoom"] = "{\"res_code\":0,\"room\":{\"room_id\":0}}";
		Player.LoadScene("Adventure");
		Assert.True(Player.RunUntil(() => Shown("AdvController/BtnSkip"), 3000));
		Player.Tap("AdvController/BtnSkip");
		Assert.True(Player.RunUntil(ErrorShown, 3000));
		Assert.Equal("ルームIDを作成できません。", Text("CommonWindow/Window/Body"));
		Assert.Equal(Matching.ERROR.DONT_CREATE_ROOMID, MenuMatching.GetError());
		// The quest never starts, and the error's button leads to the Menu scene.
		Assert.False(Asked("QuestStart.do"));
		Player.Tap("CommonWindow/Window/Btn1");
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Menu", 300));
	}

	[Fact]
	public void JoiningARoomThatIsGoneShowsRoomNotFound()
	{
		SSvQuestDungeon d = new SSvQuestDungeon();
		d.dungeon_id = 102;
		ActionSettings.setDungeon(new Quest.Dungeon(d));
		ActionSettings.matchingType = Matching.ConnectType.JOIN;
		ActionSettings.ticketId = 880002;
		AdvController.m_dungeonId = 102;
		// An empty story list goes straight to matching; room_id 0 in the status reply means the
		// room is gone.
		m_Server.Replies["AdvData"] = "{\"res_code\":0,\"adv_data_list\":[]}";
		m_Server.Replies["MatchingRoomStatus"] = "{\"res_code\":0,\"room_status\":{\"room_id\":0}}";
		Player.LoadScene("Adventure");
		Assert.True(Player.RunUntil(ErrorShown, 3000));	// no story: straight to the matching
		Assert.True(Asked("MatchingRoomStatus.do?room_id=880002"));
		Assert.Equal("ルームが見つかりません。", Text("CommonWindow/Window/Body"));
		Assert.Equal(Matching.ERROR.DONT_FIND_ROOM, MenuMatching.GetError());
		Assert.False(Asked("QuestStart.do"));
	}

	// A listed code (501) and one outside the list (500) alike.
	[Theory]
	[InlineData(501)]
	[InlineData(500)]
	public void QuestStartRefusedShowsTheServerErrorAndGoesBackToTheMenu(int code)
	{
		// Both codes give the same error window with the server's msg and leave matching
		// disconnected.
		m_Server.Replies["QuestStart"] = "{\"res_code\":" + code + ",\"state\":1,\"msg\":\"スタミナが足りません\"}";
		Player.LoadScene("Adventure");
		Assert.True(Player.RunUntil(() => Shown("AdvController/BtnSkip"), 3000));
		Player.Tap("AdvController/BtnSkip");
		Assert.True(Player.RunUntil(ErrorShown, 3000));
		Assert.Contains("スタミナが足りません", Text("CommonWindow/Window/Body"));
		Assert.Equal(MenuMatching.STATE.DISCONNECT, MenuMatching.GetState());
		Player.Tap("CommonWindow/Window/Btn1");
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Menu", 300));
	}

	[Fact]
	public void MeetingRoomOfASinglePlayGoesBackToTheMapOrInTheTutorialToTheMenu()
	{
		// At tutorial step 20 the meeting room of this single play goes to the map with world
		// MULTI and dungeon 101 to focus.
		Singleton<UserStatus>.GetInstance().playerBasic.tutorialStep = 20;
		Singleton<UserStatus>.GetInstance().mMatchingChatRoom = null;
		SSvQuestDungeon d = new SSvQuestDungeon();
		d.dungeon_id = 101;
		d.world_id = 53;
		ActionSettings.setDungeon(new Quest.Dungeon(d));
		Player.LoadScene("ActionMain");
		Assert.True(Player.RunUntil(() => ActionMain.getInstance() != null && ActionMain.getInstance().isStarted(), 3000));
		new GameObject("MeetingRoom").AddComponent<MeetingRoom>();
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Map", 300));
		Assert.Equal(GameData.WORLD_ID.MULTI, Singleton<UserStatus>.GetInstance().mMapStartWorldId);
		Assert.Equal(101, Singleton<UserStatus>.GetInstance().mLastDungeonStdIdToFocus);

		// At the earlier tutorial step 5 the same meeting room sends the player to the Menu scene
		// instead.
		Singleton<UserStatus>.GetInstance().playerBasic.tutorialStep = 5;
		Player.LoadScene("ActionMain");
		Assert.True(Player.RunUntil(() => ActionMain.getInstance() != null && ActionMain.getInstance().isStarted(), 3000));
		new GameObject("MeetingRoom").AddComponent<MeetingRoom>();
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Menu", 300));
	}
}
