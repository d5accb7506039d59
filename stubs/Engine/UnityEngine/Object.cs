// Stand-in for UnityEngine.Object (Unity is not served by any registry): base of engine objects,
// with Unity's "destroyed equals null" comparison, Destroy at end of frame, Instantiate by cloning.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId = 1;
		int m_id = s_nextId++;
		string m_name = "";
		internal bool m_destroyed;

		public virtual string name { get { return m_name; } set { m_name = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : (o == null && m_destroyed); }
		public override int GetHashCode() { return m_id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t)
		{
			if (!IsNull(obj)) Player.QueueDestroy(obj, t);
		}
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Player.DestroyNow(obj); }
		/// <summary>
		/// The allowAssets flag is ignored, so this destroys just as the one-argument form does.
		/// Unity refuses to destroy an asset unless the flag is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowAssets) { DestroyImmediate(obj); }
		public static void DontDestroyOnLoad(Object obj) { Player.Keep(obj); }

		public static Object Instantiate(Object original) { return Player.Clone(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Player.Clone(original, null);
			Transform t = Player.TransformOf(o);
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		public static Object Instantiate(Object original, Transform parent) { return Player.Clone(original, parent); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Player.Clone(original, null); }
		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Player.Clone(original, parent); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Instantiate((Object)original, position, rotation);
		}

		public static Object[] FindObjectsOfType(Type type) { return Player.FindAll(type).ToArray(); }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<Object> all = Player.FindAll(typeof(T));
			T[] r = new T[all.Count];
			for (int i = 0; i < r.Length; i++) r[i] = (T)all[i];
			return r;
		}
	}
}
