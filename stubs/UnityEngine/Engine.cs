// Stand-in for the Unity 4 engine's player loop (scenes, Awake/Start/Update, coroutines, messages, Destroy, Instantiate) and its host controls (Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const string DefaultId = "5f3a9c2e7b1d4e6f8a0b2c4d6e8f1a3b";
		static readonly string DefaultPrefs = Path.Combine(AppContext.BaseDirectory, "prefs");

		public static float FrameTime = 1f / 30;
		public static bool QuitRequested;
		public static string SceneName;
		public static TextWriter Log = Console.Out;
		public static string PrefsFolder = DefaultPrefs;
		public static DeviceType DeviceType = DeviceType.Handheld;
		public static string DeviceId = DefaultId;
		public static bool Online = true;
		public static int Errors;

		internal static readonly List<GameObject> objs = new List<GameObject>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static readonly List<Coroutine> cos = new List<Coroutine>();
		static readonly List<(Object o, float at)> doomed = new List<(Object, float)>();
		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();
		internal static bool building = true;
		internal static int frame;
		internal static string nextLevel;
		static bool quit;
		static GameObject hover;

		public static void Say(string line) => Log.WriteLine(line);
		internal static void Error(string line) { Errors++; Say(line); }
		static void Report(Exception e, string where)
		{
			if (e is TargetInvocationException t && t.InnerException is object) e = t.InnerException;
			var st = Array.FindAll((e.StackTrace ?? "").Split('\n'), l => !l.Contains(" System.") && !l.Contains("InvokeStub_"));
			Error(e.GetType().Name + ": " + e.Message + " [" + where + "] " + string.Join(" / ", Array.ConvertAll(st, l => l.Trim()), 0, Math.Min(2, st.Length)));
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterResource(string path, Object asset)
		{
			if (asset is GameObject g) Prefab(g);
			resources[path] = asset;
		}
		public static GameObject Prefab(GameObject go) { MakePrefab(go); StopDead(); return go; }
		internal static void MakePrefab(GameObject g)
		{
			g.prefab = true;
			objs.Remove(g);
			foreach (var k in g.transform.kids) MakePrefab(k.gameObject);
		}

		public static void LoadFirst(string sceneName)
		{
			if (!scenes.ContainsKey(sceneName)) throw new ArgumentException("no scene builder registered for " + sceneName);
			Build(sceneName);
		}

		static void Build(string name)
		{
			SceneName = name;
			building = true;
			try { scenes[name](); }
			finally { building = false; }
			foreach (var g in objs.ToArray())
				if (g.activeInHierarchy)
					foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m && g.activeInHierarchy) Awake(m);
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Ceiling(seconds / FrameTime - 1e-3); n > 0 && !quit; n--) Step();
		}

		public static void Step()
		{
			if (quit) return;
			frame++;
			Input.NextFrame();
			Mouse();
			var bs = new List<MonoBehaviour>();
			foreach (var g in objs.FindAll(g => g.activeInHierarchy)) foreach (var c in g.comps) if (c is MonoBehaviour m) bs.Add(m);
			foreach (var m in bs) if (!m.started && m.awoken && Runs(m)) { m.started = true; Call(m, "Start"); }
			// Only Start and Update are called each frame; Unity also calls FixedUpdate and
			// LateUpdate, which no script gets here.
			foreach (var m in bs) if (m.started && Runs(m)) Call(m, "Update");
			foreach (var c in cos.ToArray())
				if (!c.done && c.frame != frame && c.until <= Time.now + 1e-4f) Advance(c);
			foreach (var d in doomed.ToArray()) if (d.at <= Time.now + 1e-4f) { doomed.Remove(d); Kill(d.o); }
			StopDead();
			if (nextLevel is object)
			{
				foreach (var g in objs.ToArray()) if (g.transform.par is null && !g.keep) Kill(g);
				doomed.RemoveAll(d => Object.Dead(d.o));
				StopDead();
				string n = nextLevel;
				nextLevel = null;
				Build(n);
				// Every script of the new scene and the kept objects hears OnLevelWasLoaded(level index).
				int level = new List<string>(scenes.Keys).IndexOf(n);
				foreach (var g in objs.ToArray())
					if (g.activeInHierarchy) foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m) Call(m, "OnLevelWasLoaded", level, true);
			}
			if (QuitRequested) Quit();
			Time.now += Time.deltaTime;
		}

		// OnMouseEnter/Exit/Down for the collider under the finger or mouse button 0.
		static void Mouse()
		{
			var cam = Camera.main;
			// Hover and clicks are tracked only while mouse button 0 is held or has just been
			// released, whereas Unity tracks the pointer every frame; OnMouseUp, OnMouseOver,
			// OnMouseDrag and OnMouseUpAsButton, which Unity also sends, are never sent here.
			if (cam is null || !(Input.GetMouseButton(0) || Input.GetMouseButtonUp(0))) return;
			var h = Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out var hit) ? hit.collider.gameObject : null;
			if (!ReferenceEquals(h, hover))
			{
				if (hover) Send(hover, "OnMouseExit", null, false, false);
				if (h is object) Send(h, "OnMouseEnter", null, false, false);
				hover = h;
			}
			if (h is object && Input.GetMouseButtonDown(0)) Send(h, "OnMouseDown", null, false, false);
		}

		static bool Runs(MonoBehaviour m) => !m.destroyed && m.enabled && m.gameObject.activeInHierarchy;

		// Ends the run now: OnApplicationQuit on every active script, then PlayerPrefs are saved. Later Steps do nothing.
		public static void Quit()
		{
			if (quit) return;
			quit = QuitRequested = true;
			foreach (var g in objs.ToArray())
				if (g.activeInHierarchy) foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m) Call(m, "OnApplicationQuit");
			PlayerPrefs.Save();
		}

		public static void Seed(int seed) => Random.Seed(seed);

		public static void Reset()
		{
			objs.Clear(); scenes.Clear(); resources.Clear(); cos.Clear(); doomed.Clear();
			building = true; frame = 0; nextLevel = null; hover = null; quit = QuitRequested = false; SceneName = null;
			Time.now = 0; Time.timeScale = 1; FrameTime = 1f / 30;
			Input.Clear(); PlayerPrefs.Forget();
			PrefsFolder = DefaultPrefs; DeviceType = DeviceType.Handheld; DeviceId = DefaultId; Online = true;
			Errors = 0; Screen.lockCursor = false; AudioListener.volume = 1;
		}

		public static void TouchDown(Vector2 screenPos) => Input.touchQ.Enqueue(('D', screenPos));
		public static void TouchMove(Vector2 delta) => Input.touchQ.Enqueue(('M', delta));
		public static void TouchUp() => Input.touchQ.Enqueue(('U', default));
		public static void Key(string name) => Input.keyQ.Add(name);

		public static Vector2 ScreenPointOf(GameObject go)
		{
			var cam = Camera.main;
			if (cam is null) throw new InvalidOperationException("no main camera");
			var col = go.GetComponent<Collider>();
			return cam.WorldToScreenPoint(col is null ? go.transform.position : go.transform.TP(col.boxCenter));
		}

		public static IEnumerable<GameObject> SceneObjects() => objs.ToArray();

		// ---- engine internals used by the UnityEngine stand-in types ----

		internal static void Awake(MonoBehaviour m)
		{
			// No OnEnable follows Awake here, unlike Unity, which calls it right after Awake for
			// an enabled script.
			if (m.awoken || m.destroyed) return;
			m.awoken = true;
			Call(m, "Awake");
		}

		static void AwakeTree(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m && g.activeInHierarchy) Awake(m);
			foreach (var k in g.transform.kids.ToArray()) AwakeTree(k.gameObject);
		}

		internal static void ActivityChanged(GameObject g, bool was)
		{
			// Activation changes send no OnEnable or OnDisable here, whereas Unity sends them to
			// the enabled scripts of an object switched on or off.
			bool now = g.activeInHierarchy;
			if (!was && now && !building) AwakeTree(g);
			else if (was && !now) StopDead();
		}

		static MethodInfo Method(Type t, string name, bool hasArg)
		{
			if (methods.TryGetValue((t, name, hasArg), out var mi)) return mi;
			for (var k = t; mi is null && k is object && k != typeof(MonoBehaviour); k = k.BaseType)
				foreach (var m in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int n = m.Name == name && !m.IsGenericMethodDefinition ? m.GetParameters().Length : 9;
					if (n == (hasArg ? 1 : 0)) { mi = m; break; }
					if (n <= 1 && (mi is null)) mi = m;
				}
			return methods[(t, name, hasArg)] = mi;
		}

		// Calls a message method on one script (any accessibility); an IEnumerator result runs as its coroutine.
		internal static bool Call(MonoBehaviour m, string name, object arg = null, bool hasArg = false)
		{
			var mi = Method(m.GetType(), name, hasArg);
			if (mi is null) return false;
			var ps = mi.GetParameters();
			object[] args = null;
			if (ps.Length == 1)
			{
				if (!hasArg) { Error("Failed to call function " + name + " of class " + m.GetType().Name + ": it needs 1 parameter"); return true; }
				args = new[] { Arg(arg, ps[0].ParameterType) };
			}
			try { if (mi.Invoke(m, args) is IEnumerator e) StartCo(m, e); }
			catch (Exception e) { Report(e, m.GetType().Name + "." + name); }
			return true;
		}

		static object Arg(object v, Type t)
		{
			if (v is null ? !t.IsValueType : t.IsInstanceOfType(v)) return v;
			try { return Convert.ChangeType(v, t, CultureInfo.InvariantCulture); }
			catch { return t.IsValueType ? Activator.CreateInstance(t) : null; }
		}

		internal static void Send(GameObject g, string name, object arg, bool hasArg, bool require)
		{
			bool any = false;
			if (g.activeInHierarchy)
				foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour m && !m.destroyed) any |= Call(m, name, arg, hasArg);
			if (!any && require) Error("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCo(MonoBehaviour m, IEnumerator it)
		{
			if (it is null) return null;
			if (!m.gameObject.activeInHierarchy)
			{
				Error("Coroutine couldn't be started because the the game object '" + m.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = m, it = it };
			cos.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			c.frame = frame;
			c.until = float.NegativeInfinity;
			bool more;
			try { more = c.it.MoveNext(); }
			catch (Exception e) { Report(e, c.owner.GetType().Name + " coroutine"); more = false; }
			if (!more || c.done) { c.done = true; cos.Remove(c); return; }
			// Only WaitForSeconds delays a coroutine; any other yielded value, including a
			// Coroutine, resumes it on the next frame, where Unity waits for a yielded coroutine
			// to finish.
			if (c.it.Current is WaitForSeconds w) c.until = Time.now + w.seconds;
		}

		// Coroutines stop for good when their script is destroyed or its object is no longer active.
		internal static void StopDead()
		{
			foreach (var c in cos.ToArray())
				if (Object.Dead(c.owner) || !c.owner.gameObject.activeInHierarchy) { c.done = true; cos.Remove(c); }
		}

		internal static void Destroy(Object o, float t)
		{
			if (!Object.Dead(o)) doomed.Add((o, Time.now + t));
		}

		static void Kill(Object o)
		{
			// Destroyed scripts get no OnDestroy here, whereas Unity sends it to each awoken
			// script it destroys.
			if (Object.Dead(o)) return;
			if (o is GameObject g)
			{
				g.transform.par?.kids.Remove(g.transform);
				g.transform.par = null;
				KillTree(g);
			}
			else if (o is Transform) Error("Can't destroy Transform component of '" + o.name + "'.");
			else if (o is Component c) { c.gameObject.comps.Remove(c); c.destroyed = true; }
			else o.destroyed = true;
		}

		static void KillTree(GameObject g)
		{
			g.destroyed = true;
			objs.Remove(g);
			foreach (var c in g.comps) c.destroyed = true;
			foreach (var k in g.transform.kids) KillTree(k.gameObject);
		}

		// Instantiate: copies the object with its children and components; references into the copied hierarchy
		// point at the copy. Game scripts get their serialized (public, not [NonSerialized]) fields, as in Unity.
		internal static Object Clone(Object original, Vector3 pos, Quaternion rot)
		{
			if (Object.Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			var src = original as GameObject ?? (original as Component)?.gameObject;
			if (src is null) return original.Copy();
			var map = new Dictionary<Object, Object>();
			var root = CopyTree(src, null, map);
			root.name = src.name + "(Clone)";
			root.transform.lp = pos;
			root.transform.lr = rot;
			foreach (var kv in map)
				if (kv.Key is Component from && !(from is Transform)) CopyFields(from, (Component)kv.Value, map);
			if (!building) AwakeTree(root);
			return map[original];
		}

		static GameObject CopyTree(GameObject s, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(s.name) { tag = s.tag, self = s.self };
			var t = g.transform;
			map[s] = g;
			map[s.transform] = t;
			t.lp = s.transform.lp; t.lr = s.transform.lr; t.ls = s.transform.ls;
			if (parent is object) { t.par = parent; parent.kids.Add(t); }
			foreach (var c in s.comps) if (!(c is Transform)) map[c] = g.Attach(c.GetType());
			foreach (var k in s.transform.kids) CopyTree(k.gameObject, t, map);
			return g;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				bool stub = t.Assembly == typeof(Engine).Assembly;
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private fields marked [SerializeField] are skipped here, though Unity copies
					// them into the clone.
					if (!stub && (!f.IsPublic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !Serializable(f.FieldType))) continue;
					f.SetValue(to, Map(f.GetValue(from), map));
				}
			}
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
			to.Cloned();
		}

		static bool Serializable(Type t) => t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsArray
			|| (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) || t.IsDefined(typeof(SerializableAttribute), false);

		static object Map(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
			if (v is Array a && a.Rank == 1)
			{
				var c = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType) for (int i = 0; i < c.Length; i++) c.SetValue(Map(c.GetValue(i), map), i);
				return c;
			}
			if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var c = (IList)Activator.CreateInstance(v.GetType());
				foreach (var x in l) c.Add(Map(x, map));
				return c;
			}
			// Other values, such as an instance of a [Serializable] class, are returned as they
			// are, so the original and the clone share one instance, where Unity gives the clone
			// its own copy.
			return v;
		}
	}
}
