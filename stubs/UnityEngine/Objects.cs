// Stand-in for the Unity 4 engine API (UnityEngine): the object model (Object, GameObject, components, Transform).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string nm;

		public string name
		{
			get { return this is Component c ? c.gameObject.name : nm; }
			set { if (this is Component c) c.gameObject.name = value; else nm = value; }
		}

		internal static bool Dead(Object o) => o is null || o.destroyed;
		public static implicit operator bool(Object exists) => !Dead(exists);
		public static bool operator ==(Object x, Object y) => Dead(x) || Dead(y) ? Dead(x) && Dead(y) : ReferenceEquals(x, y);
		public static bool operator !=(Object x, Object y) => !(x == y);
		public override string ToString() => name + " (" + GetType().FullName + ")";
		internal Object Copy() { var o = (Object)MemberwiseClone(); o.destroyed = false; return o; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);
		public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
		public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
		public static void DontDestroyOnLoad(Object target)
		{
			var g = target as GameObject ?? (target as Component)?.gameObject;
			if (g is object) g.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool self = true, prefab, keep;
		readonly Transform tr;

		public GameObject(string name)
		{
			this.name = name;
			tr = (Transform)Attach(typeof(Transform));
			Engine.objs.Add(this);
		}

		/// <summary>
		/// Any string may be set here; Unity throws when the tag is not defined in the project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public Transform transform => tr;
		public GameObject gameObject => this;
		public bool activeSelf => self;
		public bool activeInHierarchy => !destroyed && !prefab && self && (tr.par is null || tr.par.gameObject.activeInHierarchy);
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (self == value) return;
			bool was = activeInHierarchy;
			self = value;
			Engine.ActivityChanged(this, was);
		}

		internal Component Attach(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			comps.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType)
		{
			var c = Attach(componentType);
			if (!Engine.building && activeInHierarchy && c is MonoBehaviour m) Engine.Awake(m);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in comps) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string type)
		{
			foreach (var c in comps) if (c.GetType().Name == type) return c;
			return null;
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
		{
			var list = new List<T>();
			Collect(this, list, includeInactive);
			return list.ToArray();
		}
		static void Collect<T>(GameObject g, List<T> list, bool all) where T : Component
		{
			if (!all && !g.activeInHierarchy) return;
			foreach (var c in g.comps) if (c is T t) list.Add(t);
			foreach (var k in g.tr.kids) Collect(k.gameObject, list, all);
		}

		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Collider collider => GetComponent<Collider>();
		public Animation animation => GetComponent<Animation>();

		/// <summary>
		/// Matches only the whole name; Unity also reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (var g in Engine.objs) if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
		/// <summary>
		/// A tag that was never defined simply matches nothing here and in FindGameObjectsWithTag,
		/// whereas Unity throws for it.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (var g in Engine.objs) if (g.tag == tag && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objs.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();

		public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false, true);
		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true, true);
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public Component GetComponent(Type type) => go.GetComponent(type);
		public T GetComponent<T>() where T : Component => go.GetComponent<T>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting this only stores the flag; on an active object Unity also calls OnEnable or
		/// OnDisable of a MonoBehaviour when it changes.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCo(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator it;
		internal float until;
		internal int frame;
		internal bool done;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public class AsyncOperation : YieldInstruction { }

	public class Transform : Component
	{
		internal Vector3 lp, ls = Vector3.one;
		internal Quaternion lr = Quaternion.identity;
		internal Transform par;
		internal readonly List<Transform> kids = new List<Transform>();

		public Vector3 localPosition { get { return lp; } set { lp = value; } }
		public Quaternion localRotation { get { return lr; } set { lr = value; } }
		public Vector3 localScale { get { return ls; } set { ls = value; } }
		public Vector3 position
		{
			get { return par is null ? lp : par.TP(lp); }
			set { lp = par is null ? value : par.ITP(value); }
		}
		public Quaternion rotation
		{
			get { return par is null ? lr : par.rotation * lr; }
			set { lr = par is null ? value : Quaternion.Inverse(par.rotation) * value; }
		}
		internal Vector3 lossyScale => par is null ? ls : Vector3.Scale(par.lossyScale, ls);
		public Transform root { get { var t = this; while (t.par is object) t = t.par; return t; } }

		public Transform parent
		{
			get { return par; }
			set
			{
				var p = Dead(value) ? null : value;
				if (ReferenceEquals(p, par)) return;
				Vector3 wp = position, ws = lossyScale;
				Quaternion wr = rotation;
				bool was = gameObject.activeInHierarchy;
				par?.kids.Remove(this);
				par = p;
				if (p is object)
				{
					p.kids.Add(this);
					if (p.gameObject.prefab) Engine.MakePrefab(gameObject);
				}
				position = wp;
				rotation = wr;
				var s = p is null ? Vector3.one : p.lossyScale;
				ls = new Vector3(s.x == 0 ? ws.x : ws.x / s.x, s.y == 0 ? ws.y : ws.y / s.y, s.z == 0 ? ws.z : ws.z / s.z);
				Engine.ActivityChanged(gameObject, was);
			}
		}

		internal Vector3 TP(Vector3 p)
		{
			var q = lr * Vector3.Scale(ls, p) + lp;
			return par is null ? q : par.TP(q);
		}
		internal Vector3 ITP(Vector3 w)
		{
			var q = Quaternion.Inverse(lr) * ((par is null ? w : par.ITP(w)) - lp);
			return new Vector3(q.x / ls.x, q.y / ls.y, q.z / ls.z);
		}
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);
		public void Rotate(float xAngle, float yAngle, float zAngle) => lr = lr * Quaternion.Euler(xAngle, yAngle, zAngle);
	}
}
