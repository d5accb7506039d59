// Stand-in only (no such class in Unity): plays Unity's part here. It holds the scene objects, runs the
// frame loop (Awake/OnEnable/Start/FixedUpdate/Update/coroutines/Invoke/LateUpdate/OnGUI/destroys, message
// methods found by reflection as Unity does), the scene registry behind Application.LoadLevel, taps, drags,
// holds and keys, the text dump of the screen and the placeholders that stand where a scene or asset would
// have held objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public static class Player
	{
		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
			public float rate;
		}

		class DestroyEntry
		{
			public Object obj;
			public float time;
		}

		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
		static readonly List<DestroyEntry> s_destroys = new List<DestroyEntry>();
		static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
		static readonly HashSet<string> s_logged = new HashSet<string>();
		static bool s_building;
		static bool s_inFrame;
		static string s_pendingScene;
		static string s_resourcesRoot;

		internal static string s_loadedScene = "";
		internal static float s_levelLoadTime;
		internal static bool s_quit;

		// --- public hooks (host and tests) ---

		public static string ResourcesRoot
		{
			get
			{
				if (s_resourcesRoot == null)
				{
					foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
					{
						for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
						{
							if (Directory.Exists(Path.Combine(d.FullName, "001_ARPG")))
							{
								s_resourcesRoot = Path.Combine(d.FullName, "001_ARPG", "Resources");
								return s_resourcesRoot;
							}
						}
					}
				}
				return s_resourcesRoot;
			}
			set { s_resourcesRoot = value; }
		}

		// True once Application.Quit was called.
		public static bool QuitRequested { get { return s_quit; } }

		public static void RegisterScene(string name, Action build)
		{
			s_scenes[name] = build;
		}

		public static void LoadScene(string name) { LoadScene(name, false); }

		internal static void LoadScene(string name, bool additive)
		{
			if (s_inFrame && !additive)
			{
				s_pendingScene = name;	// as Unity: the load completes at the end of the frame
				return;
			}
			Console.WriteLine("Scene " + name);
			if (!additive)
			{
				foreach (GameObject g in s_objects.ToArray())
					if (g.transform.parent == null && !g.m_kept && !g.m_asset) DestroyNow(g);
				s_loadedScene = name;
				s_levelLoadTime = Time.time;
			}
			Action build;
			// A name with no registered builder still ends with the old root objects destroyed (on
			// a non-additive load) and an empty scene; Unity instead logs an error for a level it
			// cannot load and keeps the current scene.
			if (s_scenes.TryGetValue(name, out build))
			{
				s_building = true;
				try { build(); }
				finally { s_building = false; }
			}
			else Console.WriteLine("Scene " + name + " is not registered: empty");
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		internal static int s_inFlight;

		public static bool RunUntil(Func<bool> cond, int maxFrames = 600)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (cond()) return true;
				// a reply in flight is waited for (up to 10 s), so a slow machine takes no more frames
				for (int w = 0; w < 10000 && s_inFlight > 0; w++) Thread.Sleep(1);
				Step(1);
				Thread.Sleep(1);
			}
			return cond();
		}

		public static bool Tap(string path) { return Touch(path, null, Vector2.zero, 0); }

		// A touch on the object at that path, as NGUI and Input see it (false if none): pressed (OnPress(true)) at
		// the screen point where the object at `at` is seen (the screen centre without one), moved by `move` over
		// `frames` frames (OnDrag each frame) or held for them, then released: OnPress(false), and OnClick unless
		// it moved. Input.mousePosition follows the touch; GetMouseButtonUp sees the release in the next frame.
		public static bool Touch(string path, string at, Vector2 move, int frames)
		{
			GameObject g = FindExisting(path);
			GameObject a = at != null ? FindExisting(at) : null;
			if (g == null || !g.activeInHierarchy || (at != null && a == null)) return false;
			Input.mousePosition = a != null ? ScreenPoint(a.transform.position) : new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
			Send(g, "OnPress", true);
			for (int i = 0; i < frames; i++)
			{
				if (move != Vector2.zero)
				{
					Input.mousePosition += (Vector3)(move / frames);
					Send(g, "OnDrag", move / frames);
				}
				Step(1);
			}
			Input.s_mouseUp = true;
			Send(g, "OnPress", false);
			if (move == Vector2.zero) Send(g, "OnClick", null);
			return true;
		}

		// A key down for one frame (GetKeyDown in it), then up (GetKeyUp in the next frame).
		public static void Key(KeyCode key)
		{
			Input.SetKey(key, true);
			Step(1);
			Input.SetKey(key, false);
		}

		// Where a point is seen on the screen: through the main camera, else the first one.
		static Vector3 ScreenPoint(Vector3 p)
		{
			List<Object> cams = FindAll(typeof(Camera));
			Camera cam = Camera.main;
			if (cam == null && cams.Count > 0) cam = (Camera)cams[0];
			return cam != null ? cam.WorldToScreenPoint(p) : p;
		}

		// Types text into the input at that path and presses return (as the device keyboard does); false if none.
		public static bool Type(string path, string text)
		{
			GameObject g = FindExisting(path);
			UIInput input = g != null && g.activeInHierarchy ? g.GetComponent<UIInput>() : null;
			if (input == null) return false;
			input.isSelected = true;
			input.value = text;
			input.Submit();
			return true;
		}

		public static string Dump()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject g in s_objects.ToArray())
				if (g.transform.parent == null && !g.m_asset && !g.m_destroyed) DumpObject(g, "", sb);
			return sb.ToString();
		}

		public static void Reset()
		{
			foreach (GameObject g in s_objects.ToArray())
				if (g.transform.parent == null && !g.m_destroyed) DestroyNow(g);
			s_objects.Clear();
			s_coroutines.Clear();
			s_invokes.Clear();
			s_destroys.Clear();
			s_pendingScene = null;
			s_loadedScene = "";
			s_quit = false;
			Input.Reset();
		}

		// --- the frame ---

		static void Frame()
		{
			s_inFrame = true;
			try
			{
				Time.Advance();
				List<MonoBehaviour> live = LiveBehaviours();
				foreach (MonoBehaviour b in live)
				{
					if (!b.m_started && b.isActiveAndEnabled && !b.m_destroyed)
					{
						b.m_started = true;
						Message(b, "Start");
					}
				}
				// FixedUpdate runs exactly once per frame here, just before Update; Unity calls it
				// zero or more times per frame, on its fixed timestep.
				foreach (MonoBehaviour b in live) if (b.isActiveAndEnabled && !b.m_destroyed && b.m_started) Message(b, "FixedUpdate");
				foreach (MonoBehaviour b in live) if (b.isActiveAndEnabled && !b.m_destroyed && b.m_started) Message(b, "Update");
				RunInvokes();
				RunCoroutines(false);
				foreach (MonoBehaviour b in live) if (b.isActiveAndEnabled && !b.m_destroyed && b.m_started) Message(b, "LateUpdate");
				// OnGUI runs once per frame here; Unity calls it once for each GUI event (layout,
				// repaint, input), so often several times a frame.
				foreach (MonoBehaviour b in live) if (b.isActiveAndEnabled && !b.m_destroyed && b.m_started) Message(b, "OnGUI");
				RunCoroutines(true);
				RunDestroys();
				Input.EndFrame();
			}
			finally { s_inFrame = false; }
			if (s_pendingScene != null)
			{
				string name = s_pendingScene;
				s_pendingScene = null;
				LoadScene(name, false);
			}
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> r = new List<MonoBehaviour>();
			foreach (GameObject g in s_objects.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.m_components.ToArray())
					if (c is MonoBehaviour && !c.m_destroyed) r.Add((MonoBehaviour)c);
			}
			return r;
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_invokes.ToArray())
			{
				if (!s_invokes.Contains(e) || Time.time < e.time) continue;
				if (e.owner.m_destroyed)
				{
					s_invokes.Remove(e);
					continue;
				}
				if (e.rate > 0f) e.time += e.rate;
				else s_invokes.Remove(e);
				CallMethod(e.owner, e.method, null, false);
			}
		}

		static void RunDestroys()
		{
			foreach (DestroyEntry e in s_destroys.ToArray())
			{
				if (e.time > Time.time) continue;
				s_destroys.Remove(e);
				if (!e.obj.m_destroyed) DestroyNow(e.obj);
			}
		}

		// --- coroutines ---

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) { return StartCoroutine(owner, routine, null); }

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.m_owner = owner;
			co.m_methodName = methodName;
			co.m_routine = routine;
			co.m_stack.Push(routine);
			s_coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, object routine, string methodName)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_owner != owner) continue;
				if (routine != null && co != routine && co.m_routine != routine) continue;
				if (methodName != null && co.m_methodName != methodName) continue;
				co.m_done = true;
				s_coroutines.Remove(co);
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_coroutines.ToArray())
			{
				if (co.m_done) continue;
				if (co.m_owner.m_destroyed || !co.m_owner.gameObject.activeInHierarchy)
				{
					co.m_done = true;
					s_coroutines.Remove(co);
					continue;
				}
				if ((co.m_wait is WaitForEndOfFrame) != endOfFrame || co.m_lastFrame == Time.frameCount) continue;
				if (!Ready(co)) continue;
				Advance(co);
			}
		}

		static bool Ready(Coroutine co)
		{
			object w = co.m_wait;
			if (w is WaitForSeconds) return Time.time >= co.m_waitUntil;
			if (w is Coroutine) return ((Coroutine)w).m_done;
			if (w is WWW) return ((WWW)w).isDone;
			return true;
		}

		static void Advance(Coroutine co)
		{
			co.m_lastFrame = Time.frameCount;
			while (true)
			{
				IEnumerator top = co.m_stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					LogException(co.m_owner, "coroutine", e);
					more = false;
					co.m_stack.Clear();
				}
				if (co.m_done) return;
				if (!more)
				{
					if (co.m_stack.Count > 0) co.m_stack.Pop();
					if (co.m_stack.Count == 0)
					{
						co.m_done = true;
						s_coroutines.Remove(co);
						return;
					}
					continue;
				}
				object cur = top.Current;
				if (cur is IEnumerator && !(cur is YieldInstruction))
				{
					co.m_stack.Push((IEnumerator)cur);
					continue;
				}
				co.m_wait = cur;
				if (cur is WaitForSeconds) co.m_waitUntil = Time.time + ((WaitForSeconds)cur).m_seconds;
				return;
			}
		}

		// --- Invoke ---

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			InvokeEntry e = new InvokeEntry();
			e.owner = owner;
			e.method = method;
			e.time = Time.time + time;
			e.rate = rate;
			s_invokes.Add(e);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_invokes.RemoveAll(e => e.owner == owner && (method == null || e.method == method));
		}

		// --- messages ---

		static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (s_methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.ContainsGenericParameters)
					{
						m = mi;
						if (mi.GetParameters().Length == 0) break;
					}
				}
				if (m != null) break;
			}
			s_methods[key] = m;
			return m;
		}

		// Logged as Unity does, and the loop goes on; the same exception at the same place is logged once.
		static void LogException(Component c, string where, Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string at = c.GetType().Name + "." + where + ": " + e.GetType().Name + " " + e.Message;
			// Unity logs an exception every time it is thrown; here a repeat with the same
			// component type, place, exception type and message is dropped.
			if (!s_logged.Add(at)) return;
			Console.WriteLine("Exception in " + c.GetType().Name + "." + where + " (" + c.name + "): " + e);
		}

		// Calls the method by name (no parameter or one); returns what it returns. The message methods
		// that return IEnumerator are started as coroutines unless asked for the enumerator.
		internal static object CallMethod(MonoBehaviour b, string name, object arg, bool wantEnumerator)
		{
			MethodInfo m = FindMethod(b.GetType(), name);
			if (m == null) return null;
			object r;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				object[] args = null;
				if (ps.Length == 1)
					args = new object[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
				r = m.Invoke(b, args);
			}
			catch (Exception e)
			{
				LogException(b, name, e);
				return null;
			}
			if (!wantEnumerator && r is IEnumerator && !b.m_destroyed && b.gameObject.activeInHierarchy)
				StartCoroutine(b, (IEnumerator)r, name);
			return r;
		}

		static void Message(MonoBehaviour b, string name) { CallMethod(b, name, null, false); }

		internal static bool Send(GameObject g, string name, object arg)
		{
			bool got = false;
			foreach (Component c in g.m_components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.m_destroyed || FindMethod(b.GetType(), name) == null) continue;
				got = true;
				CallMethod(b, name, arg, false);
			}
			return got;
		}

		// --- object model ---

		internal static void Register(GameObject g) { s_objects.Add(g); }

		internal static IEnumerable<GameObject> AllObjects() { return s_objects.ToArray(); }

		internal static Component AddComponent(GameObject g, Type type)
		{
			if (type == typeof(Transform)) return g.transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_gameObject = g;
			g.m_components.Add(c);
			if (s_building) FillPlaceholders(c);
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && g.activeInHierarchy)
			{
				b.m_awoken = true;
				Message(b, "Awake");
				if (b.m_enabled && !b.m_destroyed && g.activeInHierarchy) Message(b, "OnEnable");
			}
			return c;
		}

		internal static void SetActive(GameObject g, bool value)
		{
			if (g.m_activeSelf == value) return;
			bool was = g.activeInHierarchy;
			g.m_activeSelf = value;
			ActiveChanged(g, was);
		}

		internal static void ActiveChanged(GameObject g, bool wasActive)
		{
			bool now = g.activeInHierarchy;
			if (now == wasActive) return;
			Activate(g, now, true);
		}

		static void Activate(GameObject g, bool on, bool top)
		{
			if ((!top && !g.m_activeSelf) || g.m_destroyed) return;
			foreach (Component c in g.m_components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.m_destroyed) continue;
				if (on)
				{
					if (!g.activeInHierarchy) return;
					if (!b.m_awoken)
					{
						b.m_awoken = true;
						Message(b, "Awake");
					}
					if (b.m_enabled && !b.m_destroyed && g.activeInHierarchy) Message(b, "OnEnable");
				}
				else
				{
					if (b.m_awoken && b.m_enabled) Message(b, "OnDisable");
					StopCoroutines(b, null, null);
				}
			}
			foreach (Transform t in g.transform) Activate(t.gameObject, on, false);
		}

		internal static void SetEnabled(Behaviour b, bool value)
		{
			if (b.m_enabled == value) return;
			b.m_enabled = value;
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || mb.m_gameObject == null || !mb.m_gameObject.activeInHierarchy) return;
			if (value)
			{
				if (!mb.m_awoken)
				{
					mb.m_awoken = true;
					Message(mb, "Awake");
				}
				Message(mb, "OnEnable");
			}
			else if (mb.m_awoken) Message(mb, "OnDisable");
		}

		internal static void Keep(Object o)
		{
			Transform t = TransformOf(o);
			if (t != null) t.root.gameObject.m_kept = true;
		}

		internal static Transform TransformOf(Object o)
		{
			if (o is GameObject) return ((GameObject)o).transform;
			if (o is Component) return ((Component)o).transform;
			return null;
		}

		internal static void QueueDestroy(Object o, float t)
		{
			DestroyEntry e = new DestroyEntry();
			e.obj = o;
			e.time = Time.time + t;
			s_destroys.Add(e);
		}

		internal static void DestroyNow(Object o)
		{
			if (o.m_destroyed) return;
			GameObject g = o as GameObject;
			if (g != null)
			{
				bool active = g.activeInHierarchy;
				List<GameObject> tree = new List<GameObject>();
				Collect(g, tree);
				foreach (GameObject x in tree)
					foreach (Component c in x.m_components.ToArray())
						if (active && x.activeInHierarchy && c is MonoBehaviour && ((MonoBehaviour)c).m_awoken && ((MonoBehaviour)c).m_enabled) Message((MonoBehaviour)c, "OnDisable");
				foreach (GameObject x in tree)
					foreach (Component c in x.m_components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).m_awoken) Message((MonoBehaviour)c, "OnDestroy");
				if (g.transform.m_parent != null) g.transform.m_parent.m_children.Remove(g.transform);
				foreach (GameObject x in tree)
				{
					foreach (Component c in x.m_components) Forget(c);
					x.m_destroyed = true;
					s_objects.Remove(x);
				}
				return;
			}
			Component comp = o as Component;
			if (comp is Transform)
			{
				// Destroying a Transform here destroys its whole GameObject; Unity refuses,
				// logging an error that the Transform cannot be destroyed.
				DestroyNow(comp.gameObject);
				return;
			}
			if (comp != null)
			{
				MonoBehaviour b = comp as MonoBehaviour;
				if (b != null && b.m_awoken)
				{
					if (b.m_enabled && b.m_gameObject.activeInHierarchy) Message(b, "OnDisable");
					Message(b, "OnDestroy");
				}
				Forget(comp);
				comp.m_gameObject.m_components.Remove(comp);
				return;
			}
			o.m_destroyed = true;
		}

		static void Forget(Component c)
		{
			c.m_destroyed = true;
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			StopCoroutines(b, null, null);
			CancelInvoke(b, null);
		}

		static void Collect(GameObject g, List<GameObject> into)
		{
			into.Add(g);
			foreach (Transform t in g.transform) Collect(t.gameObject, into);
		}

		internal static void Collect(GameObject g, Type type, bool includeInactive, List<Component> into, bool firstOnly)
		{
			if (!includeInactive && !g.activeInHierarchy) return;
			foreach (Component c in g.m_components)
			{
				if (type.IsInstanceOfType(c) && !c.m_destroyed)
				{
					into.Add(c);
					if (firstOnly) return;
				}
			}
			foreach (Transform t in g.transform.m_children.ToArray())
			{
				Collect(t.gameObject, type, includeInactive, into, firstOnly);
				if (firstOnly && into.Count > 0) return;
			}
		}

		internal static T[] Cast<T>(Component[] cs)
		{
			T[] r = new T[cs.Length];
			for (int i = 0; i < cs.Length; i++) r[i] = (T)(object)cs[i];
			return r;
		}

		internal static List<Object> FindAll(Type type)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject g in s_objects.ToArray())
			{
				if (!g.activeInHierarchy) continue;
				if (type.IsInstanceOfType(g)) r.Add(g);
				foreach (Component c in g.m_components)
					if (type.IsInstanceOfType(c) && !c.m_destroyed) r.Add(c);
			}
			return r;
		}

		// --- paths and placeholders ---

		static string PathOf(Transform t)
		{
			return t.m_parent == null ? t.name : PathOf(t.m_parent) + "/" + t.name;
		}

		internal static Transform FindChildPath(Transform from, string path, bool create)
		{
			if (string.IsNullOrEmpty(path)) return from;
			Transform cur = from;
			foreach (string seg in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in cur.m_children)
				{
					if (c.name == seg && !c.m_destroyed)
					{
						next = c;
						break;
					}
				}
				if (next == null)
				{
					if (!create) return null;
					next = NewPlaceholder(seg, cur).transform;
				}
				cur = next;
			}
			return cur;
		}

		static GameObject NewPlaceholder(string name, Transform parent)
		{
			GameObject g = new GameObject(name);
			g.m_placeholder = true;
			if (parent != null) g.transform.SetParent(parent, false);
			return g;
		}

		// An existing scene object at this path ("Root/Child"), or one whose path ends with it; active ones first.
		static GameObject FindExisting(string path)
		{
			GameObject found = null;
			foreach (GameObject g in s_objects.ToArray())
			{
				if (g.m_asset || g.m_destroyed || g.transform.root.gameObject.m_asset) continue;
				string p = PathOf(g.transform);
				if (p == path || p.EndsWith("/" + path))
				{
					if (g.activeInHierarchy) return g;
					if (found == null) found = g;
				}
			}
			return found;
		}

		// GameObject.Find: the object at the path; a path that is not there gets a blank placeholder.
		internal static GameObject FindPath(string path)
		{
			// Unity's GameObject.Find finds only active objects and returns null for a missing
			// path; this one returns an inactive match when there is no active one, and builds
			// placeholders for a missing path, so callers never get null.
			string p = path.TrimStart('/');
			GameObject g = FindExisting(p);
			if (g != null) return g;
			string[] segs = p.Split('/');
			GameObject root = null;
			foreach (GameObject r in s_objects.ToArray())
			{
				if (r.transform.m_parent == null && r.name == segs[0] && !r.m_asset && !r.m_destroyed)
				{
					root = r;
					break;
				}
			}
			if (root == null) root = NewPlaceholder(segs[0], null);
			return FindChildPath(root.transform, string.Join("/", segs, 1, segs.Length - 1), true).gameObject;
		}

		// A blank asset of the type (what Resources.Load/AssetBundle give when there is no file).
		internal static Object Blank(Type type, string name)
		{
			Object o;
			// Where Unity's Resources.Load returns null for a missing asset, this blank is a
			// non-null object, so code that checks the load for null takes the found-asset branch.
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject g = new GameObject(name);
				g.m_asset = true;
				g.m_placeholder = true;
				o = type == typeof(GameObject) ? (Object)g : g.GetComponent(type);
			}
			else
			{
				o = (Object)Activator.CreateInstance(type, true);
				o.name = name;
			}
			return o;
		}

		static bool IsSceneRef(Type t)
		{
			return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}

		// A component a scene builder adds gets its null serialized reference fields filled with blank
		// placeholder objects named after the field, as the scene file would.
		static void FillPlaceholders(Component c)
		{
			s_building = false;
			try
			{
				for (Type t = c.GetType(); t != null && t.Assembly != typeof(Player).Assembly; t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
						if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || f.GetValue(c) != null) continue;
						Type ft = f.FieldType;
						if (ft.IsArray && IsSceneRef(ft.GetElementType()))
							f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
						else if (IsSceneRef(ft))
						{
							GameObject g = NewPlaceholder(f.Name, c.transform);
							f.SetValue(c, ft == typeof(GameObject) ? (object)g : g.GetComponent(ft));
						}
					}
				}
			}
			finally { s_building = true; }
		}

		// --- Instantiate ---

		internal static Object Clone(Object original, Transform parent)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if (src == null && original is Component) src = ((Component)original).gameObject;
			if (src == null)
			{
				// A non-GameObject original gets a shallow MemberwiseClone: its arrays and other
				// reference fields stay shared with the original, whereas Unity's Instantiate
				// copies serialized arrays into the new object.
				Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(src, map);
			root.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields((Component)kv.Key, (Component)kv.Value, map);
			root.m_activeSelf = false;
			if (parent != null)
			{
				root.transform.m_parent = parent;
				parent.m_children.Add(root.transform);
			}
			SetActive(root, src.m_activeSelf);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(src.name);
			g.m_activeSelf = src.m_activeSelf;
			g.m_placeholder = src.m_placeholder;
			g.layer = src.layer;
			g.tag = src.tag;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (Component c in src.m_components)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_gameObject = g;
				g.m_components.Add(n);
				map[c] = n;
			}
			foreach (Transform t in src.transform.m_children)
			{
				GameObject child = CloneTree(t.gameObject, map);
				child.transform.m_parent = g.transform;
				g.transform.m_children.Add(child.transform);
			}
			return g;
		}

		// Copies what Unity would: every field of the engine's stand-ins, and the serialized fields (public or
		// [SerializeField], of serializable types) of the game's scripts. References into the cloned tree are
		// remapped; arrays, lists and [Serializable] objects are copied, not shared.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool all = t.Assembly == typeof(Player).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (all || Serialized(f)) f.SetValue(to, CopyValue(f.GetValue(from), map));
			}
			if (from is Behaviour) ((Behaviour)to).m_enabled = ((Behaviour)from).m_enabled;
		}

		static bool Serialized(FieldInfo f)
		{
			if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) return false;
			Type t = f.FieldType;
			if (t.IsArray) t = t.GetElementType();
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) t = t.GetGenericArguments()[0];
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || (t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly);
		}

		static object CopyValue(object v, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (v is Object) return map.TryGetValue((Object)v, out mapped) ? mapped : v;
			if (v is Array)
			{
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map), i);
				return a;
			}
			if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) l.Add(CopyValue(e, map));
				return l;
			}
			// A [Serializable] object is copied one level deep: its own arrays, lists and nested
			// objects stay shared with the original, and Object references inside it are not
			// remapped into the cloned tree, whereas Unity's Instantiate copies and remaps those
			// as well.
			if (v != null && v.GetType().IsClass && v.GetType().Assembly != typeof(object).Assembly && v.GetType().IsDefined(typeof(SerializableAttribute), false))
				return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
			return v;
		}

		// --- the dump ---

		static void DumpObject(GameObject g, string prefix, StringBuilder sb)
		{
			string path = prefix + g.name;
			if (!g.m_activeSelf)
			{
				sb.Append(path).Append(" (inactive)\n");
				return;
			}
			sb.Append(path);
			foreach (Component c in g.m_components.ToArray())
			{
				if (c.m_destroyed) continue;
				string info = null;
				try { info = c.DumpInfo(); }
				catch (Exception e) { info = "(" + e.GetType().Name + ")"; }
				if (info != null) sb.Append(" | ").Append(c.GetType().Name).Append(": ").Append(info);
			}
			sb.Append('\n');
			foreach (Transform t in g.transform.m_children.ToArray()) DumpObject(t.gameObject, path + "/", sb);
		}
	}
}
