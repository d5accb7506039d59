// Stand-in for UnityEngine.AssetBundle (Unity is not served by any registry): every asset it loads is a
// blank placeholder of the asked type, named after the asset.
using System;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		public Object mainAsset { get { return null; } }

		public Object LoadAsset(string name) { return LoadAsset(name, TypeOf(name)); }

		// The asset type a file name's extension stands for (a texture, a sound, else a prefab).
		static Type TypeOf(string name)
		{
			switch (System.IO.Path.GetExtension(name).ToLowerInvariant())
			{
				case ".png": case ".jpg": case ".tga": return typeof(Texture2D);
				case ".ogg": case ".wav": return typeof(AudioClip);
				default: return typeof(GameObject);
			}
		}
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type) { return Player.Blank(type == typeof(Object) ? typeof(GameObject) : type, name); }
		public Object Load(string name) { return LoadAsset(name); }
		public Object Load(string name, Type type) { return LoadAsset(name, type); }
		public bool Contains(string name) { return true; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	// The asset-bundle disk cache (WWW.LoadFromCacheOrDownload): nothing is kept on disk here.
	public static class Caching
	{
		public static bool CleanCache() { return true; }
	}
}
