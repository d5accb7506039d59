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
		public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static ResourceRequest LoadAsync(string path, Type type)
		{
			ResourceRequest r = new ResourceRequest();
			r.asset = Load(path, type);
			return r;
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

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public int priority { get; set; }
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}
}
