// Stand-in for UnityEngine.GameObject (Unity is not served by any registry): a named node holding
// components; active state; placeholders (blank objects made where the scene would have held one).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true;
		internal bool m_placeholder;
		internal bool m_asset;
		internal bool m_kept;
		Transform m_transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, null) { }
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			m_transform = new Transform();
			m_transform.m_gameObject = this;
			m_components.Add(m_transform);
			Player.Register(this);
			if (components != null) foreach (Type t in components) AddComponent(t);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return m_activeSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				if (m_destroyed || !m_activeSelf) return false;
				Transform p = m_transform.parent;
				return p == null ? !m_asset : p.gameObject.activeInHierarchy;
			}
		}
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value) { Player.SetActive(this, value); }

		public Component AddComponent(Type type) { return Player.AddComponent(this, type); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
				if (type.IsInstanceOfType(c) && !c.m_destroyed) return c;
			// Unity returns null when no component of the type is attached. Here a placeholder
			// object instead adds a new component of any concrete component type asked for and
			// returns it.
			if (m_placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface)
				return AddComponent(type);
			return null;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string type)
		{
			foreach (Component c in m_components)
				if (c.GetType().Name == type && !c.m_destroyed) return c;
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> r = new List<Component>();
			foreach (Component c in m_components)
				if (type.IsInstanceOfType(c) && !c.m_destroyed) r.Add(c);
			return r.ToArray();
		}
		public T[] GetComponents<T>() { return Player.Cast<T>(GetComponents(typeof(T))); }

		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			List<Component> r = new List<Component>();
			Player.Collect(this, type, includeInactive, r, true);
			return r.Count > 0 ? r[0] : null;
		}
		public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> r = new List<Component>();
			Player.Collect(this, type, includeInactive, r, false);
			return r.ToArray();
		}
		public T[] GetComponentsInChildren<T>() { return Player.Cast<T>(GetComponentsInChildren(typeof(T), false)); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Player.Cast<T>(GetComponentsInChildren(typeof(T), includeInactive)); }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!Player.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		public static GameObject Find(string name) { return Player.FindPath(name); }
	}
}
