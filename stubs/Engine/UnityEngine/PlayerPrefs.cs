// Stand-in for UnityEngine.PlayerPrefs (Unity is not served by any registry): key/values persisted to a
// file in the per-user data folder; PlayerPrefs.SetPath (stand-in only) points it elsewhere (tests).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_values;
		static string s_path;

		public static void SetPath(string file)
		{
			s_path = file;
			s_values = null;
		}

		static string FilePath
		{
			get
			{
				if (s_path == null) s_path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
				return s_path;
			}
		}

		// one entry a line: escaped key, tab, escaped value
		static Dictionary<string, string> Values
		{
			get
			{
				if (s_values == null)
				{
					s_values = new Dictionary<string, string>();
					if (File.Exists(FilePath))
					{
						foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) s_values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
						}
					}
				}
				return s_values;
			}
		}

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in Values)
				sb.Append(Uri.EscapeDataString(kv.Key)).Append('\t').Append(Uri.EscapeDataString(kv.Value)).Append('\n');
			string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(dir);
			File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			// Every change is written to the file at once. Unity keeps changes in memory until
			// Save is called or the application quits.
			Save();
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }

		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v;
			int r;
			return Values.TryGetValue(key, out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : defaultValue;
		}
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			string v;
			float r;
			return Values.TryGetValue(key, out v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : defaultValue;
		}
	}
}
