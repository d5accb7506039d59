// Stand-in for UnityEngine.AssetBundle (Unity is not served by any registry): every asset it loads is a
// blank placeholder of the asked type, named after the asset.
using System;

namespace UnityEngine
{
	public class AssetBundle : Object
	{
		public Object mainAsset { get { return null; } }

		public Object LoadAsset(string name) { return LoadAsset(name, typeof(GameObject)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type) { return Player.Blank(type == typeof(Object) ? typeof(GameObject) : type, name); }
		public Object Load(string name) { return LoadAsset(name); }
		public Object Load(string name, Type type) { return LoadAsset(name, type); }
		public bool Contains(string name) { return true; }
		public void Unload(bool unloadAllLoadedObjects) { }
	}
}
