// Stand-in for the Unity player loop: scenes, Awake/Start/Update, taps and keys, coroutines, destruction and level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/* what Unity does for the scripts, and what a host program calls to build scenes and feed input */
	public static class Engine {
		const float FrameRate = 60f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject tapped;
		static KeyCode pressed;
		static bool loading;

		internal static string level;
		internal static int frame;
		internal static bool mouseDown;
		internal static KeyCode keyDown;

		/* errors the scripts raised, as Unity logs them and goes on */
		public static int errors;

		public static Action<string> output = Console.WriteLine;

		/* objects of the scene, in creation order */
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		/* a builder that creates the objects of a scene when Application.LoadLevel asks for it */
		public static void AddScene(string name, Action build) {
			scenes[name] = build;
		}

		/* takes a built hierarchy out of the scene, to be copied by Instantiate */
		public static void Prefab(GameObject root) {
			foreach (GameObject go in Tree(root)) Unregister(go);
		}

		/* the mouse goes down on this object in the next frame */
		public static void Tap(GameObject go) {
			tapped = go;
		}

		public static void Press(KeyCode key) {
			pressed = key;
		}

		public static bool Tappable(GameObject go) {
			SpriteRenderer ren = go.GetComponent<SpriteRenderer>();
			return go.activeInHierarchy && (ren == null || ren.color.a > 0f) && go.components.Exists(c => c is MonoBehaviour && Method(c.GetType(), "OnMouseDown") != null);
		}

		public static void Run(float seconds) {
			for (int i = 0; i < seconds * FrameRate; i++) Frame();
		}

		public static void Frame() {
			frame++;
			// Game time advances by a fixed sixtieth of a second times timeScale each frame,
			// unlike Unity, where it follows the real time each frame takes.
			Time.time += Time.timeScale / FrameRate;

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.awoken && !b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call(b, "Start");
				}

			keyDown = pressed;
			pressed = KeyCode.None;
			if (tapped != null) {
				mouseDown = true;
				if (tapped.activeInHierarchy)
					foreach (Component c in tapped.components.ToArray())
						if (c is MonoBehaviour b) Call(b, "OnMouseDown");
				tapped = null;
			}

			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && b.gameObject.activeInHierarchy) Call(b, "Update");

			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && frame >= c.frame && Time.time >= c.time) Step(c);
			coroutines.RemoveAll(c => c.done);

			foreach (GameObject go in doomed.ToArray()) Remove(go);
			doomed.Clear();
			mouseDown = false;
			keyDown = KeyCode.None;
			if (level != null) Load();
		}

		/* everything gone, for a fresh start */
		public static void Reset() {
			foreach (GameObject go in objects.ToArray()) Unregister(go);
			coroutines.Clear();
			doomed.Clear();
			tapped = null;
			pressed = KeyCode.None;
			level = null;
			Time.time = 0f;
			Time.timeScale = 1f;
		}

		static void Load() {
			string name = level;
			level = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept) Remove(go);
			loading = true;
			scenes[name]();
			loading = false;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.awoken && b.gameObject.activeInHierarchy) Awake(b);
		}

		internal static void Register(GameObject go) {
			go.inScene = true;
			objects.Add(go);
		}

		static void Unregister(GameObject go) {
			go.inScene = false;
			objects.Remove(go);
			foreach (Component c in go.components)
				if (c is MonoBehaviour b) {
					behaviours.Remove(b);
					Stop(b, null);
				}
		}

		internal static void Added(Component c) {
			if (c is MonoBehaviour b) {
				behaviours.Add(b);
				if (!loading && b.gameObject.activeInHierarchy) Awake(b);
			}
		}

		/// <summary>
		/// No OnEnable or OnDisable is sent when activation changes, unlike Unity, which sends them
		/// to the scripts of the whole affected hierarchy.
		/// </summary>
		internal static void ActiveChanged(GameObject go) {
			foreach (GameObject g in Tree(go))
				foreach (Component c in g.components)
					if (c is MonoBehaviour b) {
						if (!go.active) Stop(b, null);
						else if (!loading && !b.awoken && g.activeInHierarchy) Awake(b);
					}
		}

		static void Awake(MonoBehaviour b) {
			b.awoken = true;
			Call(b, "Awake");
		}

		internal static void Destroy(Object obj) {
			// Only a GameObject can be destroyed here: passing a component throws an
			// InvalidCastException, whereas Unity's Destroy removes just that component.
			doomed.Add((GameObject)obj);
		}

		static void Remove(GameObject root) {
			if (!root.inScene) return;
			root.transform.parent = null;
			foreach (GameObject go in Tree(root)) {
				Unregister(go);
				foreach (Component c in go.components)
					if (c is MonoBehaviour b && b.awoken) Call(b, "OnDestroy");
			}
		}

		static List<GameObject> Tree(GameObject root) {
			List<GameObject> list = new List<GameObject> { root };
			for (int i = 0; i < list.Count; i++)
				foreach (Transform t in list[i].transform.children) list.Add(t.gameObject);
			return list;
		}

		internal static GameObject Find(string name) {
			foreach (GameObject go in objects) {
				if (!go.activeInHierarchy) continue;
				if (name.Contains("/") ? PathOf(go) == name.TrimStart('/') : go.name == name) return go;
			}
			return null;
		}

		public static string PathOf(GameObject go) {
			Transform up = go.transform.parent;
			return up == null ? go.name : PathOf(up.gameObject) + "/" + go.name;
		}

		internal static GameObject Instantiate(GameObject original) {
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			List<GameObject> tree = Tree(original);
			foreach (GameObject go in tree) {
				GameObject copy = new GameObject(go.name, false);
				copy.active = go.active;
				copies[go] = copy;
				foreach (Component c in go.components) {
					// MemberwiseClone copies every field, private and unserialized ones too, and a
					// list or array field of a script still points at the original's, unlike
					// Unity, which copies serialized fields only and gives the copy its own lists.
					Component k = (Component)c.Copy();
					copy.Attach(k);
					copies[c] = k;
					if (k is Transform tr) copy.transform = tr;
					if (k is MonoBehaviour b) b.awoken = b.started = false;
				}
			}
			foreach (Object k in copies.Values) {
				for (Type t = k.GetType(); t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(k) is Object v && copies.TryGetValue(v, out Object w)) f.SetValue(k, w);
				if (k is Transform tr) tr.children = tr.children.ConvertAll(c => (Transform)copies[c]);
			}
			GameObject clone = (GameObject)copies[original];
			clone.name = original.name + "(Clone)";
			clone.transform.parent = null;
			foreach (GameObject go in tree) {
				Register((GameObject)copies[go]);
				foreach (Component c in ((GameObject)copies[go]).components)
					if (c is MonoBehaviour b) behaviours.Add(b);
			}
			if (!loading)
				foreach (GameObject go in Tree(clone))
					foreach (Component c in go.components)
						if (c is MonoBehaviour b && go.activeInHierarchy) Awake(b);
			return clone;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name) {
			if (!owner.gameObject.activeInHierarchy) {
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		/* stops the owner's coroutines started under this name, or all of them */
		internal static void Stop(MonoBehaviour owner, string name) {
			foreach (Coroutine c in coroutines)
				if (c.owner == owner && (name == null || c.name == name)) c.done = true;
		}

		static void Step(Coroutine c) {
			bool more;
			try {
				more = c.routine.MoveNext();
			} catch (Exception e) {
				Error(e);
				more = false;
			}
			if (!more) c.done = true;
			if (c.done) return;
			c.frame = frame + 1;
			// Any yielded value other than WaitForSeconds resumes on the next frame, a yielded
			// Coroutine included, which Unity would wait on until it finishes.
			c.time = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
		}

		/* Awake, Start, Update, OnMouseDown and OnDestroy, found by name whatever their access */
		internal static MethodInfo Method(Type type, string name) {
			if (!methods.TryGetValue((type, name), out MethodInfo m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, name)] = m;
			}
			return m;
		}

		static void Call(MonoBehaviour b, string name) {
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return;
			try {
				m.Invoke(b, null);
			} catch (TargetInvocationException e) {
				Error(e.InnerException);
			}
		}

		static void Error(Exception e) {
			errors++;
			string at = e.StackTrace == null ? string.Empty : e.StackTrace.Split('\n')[0].Trim();
			output("[error] " + e.GetType().Name + ": " + e.Message + " " + at);
		}
	}
}
