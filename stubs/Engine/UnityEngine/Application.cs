// Stand-in for UnityEngine.Application (Unity is not served by any registry): LoadLevel runs Player's
// scene registry; OpenURL logs; the platform is the editor on Windows (no device branches).
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaLocalAreaNetwork = 2
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsEditor; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

		public static string identifier { get { return "jp.co.arpg"; } }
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

		public static string loadedLevelName { get { return Player.s_loadedScene; } }
		public static void LoadLevel(string name) { Player.LoadScene(name); }
		public static void LoadLevelAdditive(string name) { Player.LoadScene(name, true); }

		/// <summary>
		/// This stub only writes the URL to the console; Unity opens it in the system's browser.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Console.WriteLine("Application.Quit"); Player.s_quit = true; }
	}
}
