using System;
using System.IO;
using System.Reflection;
using UnityEngine;

// What the scene tests share: the game-server stand-in on 127.0.0.1 as the program's server (Boot.SERVER_ADDR_ENV),
// PlayerPrefs in a temp file, the host's scenes, and all of it undone after the test. A test class that
// resets more overrides Dispose (its statics first, then base.Dispose(), or after it).
public class GameTest : IDisposable
{
	/// <summary>
	/// Field initializers run before the constructor, so each test gets its own server.
	/// </summary>
	protected GameServer m_Server = GameServer.Start();
	string m_Prefs = Path.GetTempFileName();
	/// <summary>
	/// The variable's value from before the test, put back in Dispose.
	/// </summary>
	string m_Addr = Environment.GetEnvironmentVariable(Boot.SERVER_ADDR_ENV);

	// reboot: start from the Title scene as after a logout.
	public GameTest(bool reboot = true)
	{
		Player.Reset();
		PlayerPrefs.SetPath(m_Prefs);
		Scenes.Register();
		// Authority is the host and port, the form the program reads from this variable.
		Environment.SetEnvironmentVariable(Boot.SERVER_ADDR_ENV, new Uri(m_Server.BaseUrl).Authority);
		if (reboot)
		{
			Boot.reboot(Boot.Reboot.Logout);
		}
	}

	public virtual void Dispose()
	{
		// a quest chosen or begun in the test
		ActionSettings.setDungeon(null);
		ActionSettings.setUserList(null);
		ActionSettings.matchingType = Matching.ConnectType.SINGLE;
		ActionSettings.ticketId = 0;
		AdvController.m_dungeonId = 0;
		AdvController.m_advType = AdvData.TYPE.BEFORE_DUNGEON;
		Player.RegisterScene("Title", delegate { });	// the reboot's title does not boot again
		Boot.reboot(Boot.Reboot.Logout);
		// The HTTP client goes after the logout reboot's requests and before the server stops.
		Dorbetor.Http.Destroy();
		Player.Reset();
		Environment.SetEnvironmentVariable(Boot.SERVER_ADDR_ENV, m_Addr);
		m_Server.Stop();
		File.Delete(m_Prefs);
	}

	// The program's plain singletons start empty, as on a fresh start.
	public static void Fresh<T>() where T : class, new()
	{
		// Clears the static s_instance by name, so the next GetInstance builds a new one. Renaming
		// that field breaks every Fresh call.
		typeof(Singleton<T>).GetField("s_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	public bool Asked(string request)
	{
		// The server thread writes Log while tests read it.
		lock (m_Server.Log) return m_Server.Log.Exists(l => l.Contains(request));
	}

	public static string Text(string path)
	{
		return GameObject.Find(path).GetComponent<UILabel>().text;
	}

	public static bool Shown(string path)
	{
		return GameObject.Find(path).activeInHierarchy;
	}
}
