// Stand-in for UnityEngine.Resources (Unity is not served by any registry): Load reads a real file under
// Player.ResourcesRoot (001_ARPG/Resources/) as a TextAsset when one is there, else a blank placeholder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static Object Load(string path, Type type)
		{
			string file = FindFile(path);
			if (file != null && (type == typeof(Object) || type == typeof(TextAsset)))
			{
				TextAsset ta = new TextAsset(File.ReadAllBytes(file));
				ta.name = Path.GetFileName(path);
				return ta;
			}
			return Player.Blank(type == typeof(Object) ? typeof(GameObject) : type, Path.GetFileName(path));
		}

		static string FindFile(string path)
		{
			string root = Player.ResourcesRoot;
			if (root == null) return null;
			string bare = Path.Combine(root, path);
			if (File.Exists(bare)) return bare;
			string dir = Path.GetDirectoryName(bare);
			if (!Directory.Exists(dir)) return null;
			string[] found = Directory.GetFiles(dir, Path.GetFileName(path) + ".*");
			return found.Length > 0 ? found[0] : null;
		}
	}
}
