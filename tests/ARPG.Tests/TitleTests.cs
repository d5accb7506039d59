/*
 * Drives the Title scene and the boot sequence by stepping frames, tapping scene paths and running
 * until a condition holds, against the test server m_Server. Each test checks which objects are
 * shown, which requests the server logged and which scene ends up loaded. Dispose puts back the
 * base URL captured when the instance was built and clears the maintenance flag, because several
 * tests repoint the URLs or leave the game in maintenance.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// Program start: the Title scene (TitleAct) as the host builds it, CommonWindow, AssetbundleLoader2, Boot.
[Collection("Engine")]
public class TitleTests : GameTest
{
	/// <summary>
	/// Field initializers run before the base constructor, so this captures the URL before any test
	/// or boot changes it.
	/// </summary>
	string m_BaseUrl = NetworkContext.baseURL;

	public TitleTests() : base(false)
	{
	}

	public override void Dispose()
	{
		base.Dispose();
		// All four URLs are reset, since boot rewrites baseURL and commonURL and one test points
		// baseURL straight at the test server.
		NetworkContext.baseURL = NetworkContext.chatURL = NetworkContext.commonURL = NetworkContext.rootURL = m_BaseUrl;
		Singleton<UserStatus>.GetInstance().isMaintenance = false;
	}

	[Fact]
	public void TitleShowsInitialWithoutAccountIdAndContinueWithOne()
	{
		Player.LoadScene("Title");
		// After 60 frames the logo is still running; the title must then appear within a further
		// 400.
		Player.Step(60);
		Assert.False(Shown("TitleAct/Title"));	// logo still playing
		Assert.True(Player.RunUntil(() => Shown("TitleAct/Title"), 400));
		Assert.True(Shown("TitleAct/Title/TitlePanel/Btn_FirstStart"));
		Assert.False(Shown("TitleAct/Touch Screen"));
		Assert.Equal("", Text("TitleAct/Title/BottomRight/AcountID"));

		// With this ID stored, the reloaded title shows the touch screen instead of the
		// first-start button, and the ID with an "ID:" prefix.
		string id = Boot.GetAccountID(true);
		Player.LoadScene("Title");
		Assert.True(Player.RunUntil(() => Shown("TitleAct/Title"), 400));
		Assert.False(Shown("TitleAct/Title/TitlePanel/Btn_FirstStart"));
		Assert.True(Shown("TitleAct/Touch Screen/Sprite"));
		Assert.Equal("ID:" + id, Text("TitleAct/Title/BottomRight/AcountID"));
	}

	[Fact]
	public void TapOnTheTouchScreenSkipsTheLogo()
	{
		Player.LoadScene("Title");
		// Two frames let the scene start; after the tap, one more frame is enough to reach the
		// start buttons without waiting out the logo.
		Player.Step(2);
		Assert.True(Player.Tap("TitleAct/Touch Screen"));
		Player.Step(1);
		Assert.True(Shown("TitleAct/Title/TitlePanel/Btn_FirstStart"));
	}

	// Skips the logo to the start buttons.
	static void SkipLogo()
	{
		Player.Step(2);
		Player.Tap("TitleAct/Touch Screen");
		Player.Step(1);
	}

	[Fact]
	public void InitialRegistersAndOpensTheFirstStoryThenContinueLogsInToTheHome()
	{
		Player.LoadScene("Title");
		SkipLogo();
		Assert.True(Player.Tap("TitleAct/Title/TitlePanel/Btn_FirstStart"));
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Adventure", 2000));
		Assert.True(Asked("GET /common/RegistAccount.do?"));
		// The ID stored by registration must be exactly the one the login request then carries.
		Assert.Equal("7f3a9c2e51d04b86", Boot.GetAccountID(false));
		Assert.True(Asked("GET /Login.do?account=7f3a9c2e51d04b86&"));

		// After a logout reboot the stored ID makes the title offer the touch screen, which logs
		// in and reaches Menu without registering again.
		Boot.reboot(Boot.Reboot.Logout);
		SkipLogo();
		Assert.False(Shown("TitleAct/Title/TitlePanel/Btn_FirstStart"));
		Assert.True(Player.Tap("TitleAct/Touch Screen"));
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Menu", 2000));
		// The log is locked while read because the server adds to it as requests arrive; one
		// registration and two logins are expected.
		lock (m_Server.Log)
		{
			Assert.Single(m_Server.Log.FindAll(l => l.Contains("RegistAccount.do")));
			Assert.Equal(2, m_Server.Log.FindAll(l => l.Contains("/Login.do?account=7f3a9c2e51d04b86&")).Count);
		}
	}

	[Fact]
	public void MaintenanceReplyToTheLoginOpensTheTitlesMaintenanceWindow()
	{
		Boot.SetAccountID("acc1");
		// Overriding the Login reply with res_code -4 and a message makes the touch-screen login
		// meet maintenance.
		m_Server.Replies["Login"] = "{\"res_code\":-4,\"msg\":\"ただいまメンテナンス中です\"}";
		Player.LoadScene("Title");
		SkipLogo();
		Player.Tap("TitleAct/Touch Screen");
		Assert.True(Player.RunUntil(() => Shown("TitleAct/mMaintenance"), 2000));
		// Maintenance at login uses the title's own window rather than CommonWindow, hides the
		// touch screen and stays in Title.
		Assert.False(MonoSingleton<CommonWindow>.GetInstance().GetActive());
		Assert.False(Shown("TitleAct/Touch Screen"));
		Assert.Equal("Title", Application.loadedLevelName);

		// The override is removed first so the login after the reboot succeeds.
		m_Server.Replies.Remove("Login");
		Assert.True(Player.Tap("TitleAct/mMaintenance/BtnUpdate"));	// reboots to the title
		Player.Step(1);
		Assert.False(Shown("TitleAct/mMaintenance"));
		SkipLogo();
		Player.Tap("TitleAct/Touch Screen");
		Assert.True(Player.RunUntil(() => Application.loadedLevelName == "Menu", 2000));
	}

	// Loads a bundle asset and returns how many times the server was asked for it so far.
	int LoadCard()
	{
		bool loaded = false;
		// The callback sets loaded only when the asset arrives as a Texture2D.
		AssetbundleLoader2.getInstance().Load("Card/card_s_1.png", obj => loaded = obj is Texture2D);
		Assert.True(Player.RunUntil(() => loaded, 2000));
		// The count is of server requests for this path, so a cached load leaves it unchanged.
		lock (m_Server.Log) return m_Server.Log.FindAll(l => l.Contains("/Card/card_s_1.png")).Count;
	}

	[Fact]
	public void ClearCacheAsksFirstThenClearsOnConfirm()
	{
		Player.LoadScene("Title");
		Player.Step(2);
		Player.Tap("TitleAct/Touch Screen");
		Player.Step(1);
		Assert.Equal(1, LoadCard());
		Assert.Equal(1, LoadCard());	// kept

		Assert.True(Player.Tap("TitleAct/Title/BottomLeft/BtnClearCache"));
		// The confirmation body includes the data version.
		Assert.Contains("(データ版数:1)", Text("CommonWindow/Window/Body"));
		Assert.True(Player.Tap("CommonWindow/Window/Btn2"));	// back
		Assert.False(MonoSingleton<CommonWindow>.GetInstance().GetActive());
		Assert.Equal(1, LoadCard());

		// A stored MasterDataHash lets the test see that clearing deletes it.
		PlayerPrefs.SetString("MasterDataHash", "hash");
		Player.Tap("TitleAct/Title/BottomLeft/BtnClearCache");
		Assert.True(Player.Tap("CommonWindow/Window/Btn1"));	// clear
		Assert.Equal("キャッシュを消去しました。", Text("CommonWindow/Window/Body"));
		Assert.False(PlayerPrefs.HasKey("MasterDataHash"));
		// The cache is gone, so this load asks the server again and the count goes from 1 to 2.
		Assert.Equal(2, LoadCard());
	}

	[Fact]
	public void MaintenanceFromTheServerReturnsToATitleWithoutStartButtons()
	{
		// The server is reached directly here, without going through boot.
		NetworkContext.baseURL = m_Server.BaseUrl;
		m_Server.Replies["UserBasicData"] = "{\"res_code\":-4,\"msg\":\"ただいまメンテナンス中です\"}";
		MonoSingleton<RequestManager>.GetInstance().RequestPlayerBasic();
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 2000));
		Assert.StartsWith("ただいまメンテナンス中です", Text("CommonWindow/Window/Body"));
		Assert.True(Singleton<UserStatus>.GetInstance().isMaintenance);

		// Confirming returns to the title, which in maintenance hides both the first-start and the
		// clear-cache buttons.
		Player.Tap("CommonWindow/Window/Btn1");
		Player.Step(1);
		Player.Tap("TitleAct/Touch Screen");
		Player.Step(1);
		Assert.True(Shown("TitleAct/Title"));
		Assert.False(Shown("TitleAct/Title/TitlePanel/Btn_FirstStart"));
		Assert.False(Shown("TitleAct/Title/BottomLeft/BtnClearCache"));
	}

	[Fact]
	public void SoundVolumeOfAKeyGoesBeforeItsVolumeName()
	{
		SoundManager sm = SoundManager.GetInstance();
		AudioSource voice = sm.Play("voiceTest", SoundManager.VOL_VOICE, "voice_home_1", 1f, 1f, false, SoundManager.PlayMode.Normal, 0f);
		sm.SetVolume(SoundManager.VOL_VOICE, 0.5f);
		sm.ResetSoundSourceVolume(SoundManager.VOL_VOICE);
		Assert.Equal(0.5f, voice.volume);
		// The key's own volume of 0.2 overrides the 0.5 set for its volume name.
		sm.SetVolume("voiceTest", 0.2f);
		sm.ResetSoundSourceVolume(SoundManager.VOL_VOICE);
		Assert.Equal(0.2f, voice.volume);
	}

	[Fact]
	public void BootFindsTheGameServerThroughDcs()
	{
		Boot.reboot(Boot.Reboot.Logout);	// the title boots
		Assert.True(Player.RunUntil(Boot.isFinishedBoot, 2000));
		Assert.Equal(m_Server.BaseUrl, NetworkContext.baseURL);
		Assert.Equal(m_Server.BaseUrl, NetworkContext.commonURL);
		// Boot finds both URLs by asking the dcs connector path on the server.
		Assert.Contains(m_Server.Log, l => l.Contains(" /dcs/connector/"));
	}

	[Fact]
	public void BootDoesNotFinishOnAClosedPortAndShowsTheError()
	{
		// Port 0 lets the OS choose a free port; stopping the listener leaves that port closed, so
		// boot's connection fails.
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		Environment.SetEnvironmentVariable(Boot.SERVER_ADDR_ENV, "127.0.0.1:" + port);
		Boot.reboot(Boot.Reboot.Logout);	// the title boots
		Assert.True(Player.RunUntil(() => MonoSingleton<CommonWindow>.GetInstance().GetActive(), 2000));
		Assert.False(Boot.isFinishedBoot());
		Assert.Equal("通信エラー", Text("CommonWindow/Window/Head"));
	}
}
