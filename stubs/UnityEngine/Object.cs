// Stand-in for Unity's object model: Object, GameObject, Component, Transform, MonoBehaviour and coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/* copies a whole hierarchy into the scene; fields that pointed inside the original point inside the copy */
		public static Object Instantiate(Object original) {
			// Only a GameObject can be passed here; Unity also accepts a component, copying its
			// GameObject and returning the copy's matching component.
			return Engine.Instantiate((GameObject)original);
		}

		public static void Destroy(Object obj) {
			Engine.Destroy(obj);
		}

		/* the root survives Application.LoadLevel */
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).transform.root.gameObject.kept = true;
		}

		internal Object Copy() {
			return (Object)MemberwiseClone();
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true, inScene, kept;

		public Transform transform { get; internal set; }

		public GameObject(string name) : this(name, true) {
		}

		internal GameObject(string name, bool register) {
			this.name = name;
			if (register) {
				transform = new Transform();
				Attach(transform);
				Engine.Register(this);
			}
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return inScene && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			if (active == value) return;
			active = value;
			Engine.ActiveChanged(this);
		}

		public T GetComponent<T>() {
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type) {
			Component c = (Component)System.Activator.CreateInstance(type);
			Attach(c);
			Engine.Added(c);
			return c;
		}

		internal void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		public static GameObject Find(string name) {
			return Engine.Find(name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Light light { get { return GetComponent<Light>(); } }

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component, IEnumerable {
		internal List<Transform> children = new List<Transform>();
		Transform up;

		internal Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position {
			// World position is the parent's position plus localPosition, ignoring the parents'
			// rotation and localScale, which Unity applies.
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		public Transform parent {
			get { return up; }
			// Reparenting keeps localPosition, so the world position moves with the new parent,
			// unlike Unity, whose parent setter keeps the world position.
			set {
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
			}
		}

		public Transform root { get { return up == null ? this : up.root; } }

		public int childCount { get { return children.Count; } }

		/* relative path such as "Canvas/Text"; inactive children too */
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public IEnumerator GetEnumerator() {
			return new List<Transform>(children).GetEnumerator();
		}
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) {
			return Engine.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName) {
			IEnumerator routine = (IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null);
			return Engine.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(string methodName) {
			Engine.Stop(this, methodName);
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal int frame;
		internal float time;
		internal bool done;
	}

	public sealed class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}
