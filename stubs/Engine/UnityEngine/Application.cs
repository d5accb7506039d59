// Stand-in for UnityEngine.Application (Unity is not served by any registry): LoadLevel runs Player's
// scene registry; OpenURL logs; the platform is the editor on Windows (no device branches).
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public enum SystemLanguage
	{
		English = 10,
		Japanese = 22,
		Unknown = 42
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsEditor; } }
		public static bool isEditor { get { return true; } }
		public static bool isPlaying { get { return true; } }
		public static bool isMobilePlatform { get { return false; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static SystemLanguage systemLanguage { get { return SystemLanguage.Japanese; } }
		public static int targetFrameRate { get; set; } = 30;
		public static bool runInBackground { get; set; }
		public static string version { get { return "1.0.0"; } }
		public static string bundleIdentifier { get { return "jp.co.arpg"; } }
		public static string identifier { get { return bundleIdentifier; } }
		public static string productName { get { return "ARPG"; } }
		public static string unityVersion { get { return "5.6.0f3"; } }

		public static string dataPath { get { return Path.Combine(persistentDataPath, "Data"); } }
		public static string persistentDataPath
		{
			get
			{
				string p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "ARPG");
				Directory.CreateDirectory(p);
				return p;
			}
		}
		public static string temporaryCachePath { get { return Path.GetTempPath(); } }
		public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }

		public static string loadedLevelName { get { return Player.s_loadedScene; } }
		public static int loadedLevel { get { return Player.SceneIndex(Player.s_loadedScene); } }
		public static bool isLoadingLevel { get { return false; } }
		public static void LoadLevel(string name) { Player.LoadScene(name); }
		public static void LoadLevel(int index) { Player.LoadScene(Player.SceneName(index)); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Player.LoadScene(name);
			return new AsyncOperation();
		}
		public static void LoadLevelAdditive(string name) { Player.LoadScene(name, true); }
		public static AsyncOperation LoadLevelAdditiveAsync(string name)
		{
			Player.LoadScene(name, true);
			return new AsyncOperation();
		}

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Application.Quit"); Player.s_quit = true; }
	}
}
