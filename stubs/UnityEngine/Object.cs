// Stand-in for the Unity engine (UnityEngine): objects, the scene graph and scripts. It draws
// nothing; it keeps the state that the game's scripts set and read, and calls their messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool gone { get { return destroyed; } }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.gone; }

		public static implicit operator bool (Object o) { return !IsNull (o); }
		public static bool operator == (Object a, Object b) { return IsNull (a) ? IsNull (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>
		/// Only a GameObject can be copied here, and the rotation is ignored. Unity also clones a
		/// component together with its object.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = ((GameObject)original).Copy (null);
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Destruction happens at once here, while Unity delays it until after the current frame's
		/// Update loop.
		/// </summary>
		public static void Destroy (Object obj) {
			if (IsNull (obj)) return;
			GameObject go = obj as GameObject;
			if (go != null) {
				go.DestroyTree ();
			} else {
				obj.destroyed = true;
				((Component)obj).gameObject.components.Remove ((Component)obj);
			}
		}

		public static void Destroy (Object obj, float t) { Engine.delayedDestroys.Add (new KeyValuePair<Object, float> (obj, t)); }

		public static void DontDestroyOnLoad (Object target) {
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.keep = true;
		}

		public static Object[] FindObjectsOfType (Type type) {
			List<Object> found = new List<Object> ();
			foreach (Component c in Engine.Components ()) {
				if (type.IsInstanceOfType (c) && c.gameObject.activeInHierarchy) found.Add (c);
			}
			return found.ToArray ();
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true, keep;
		internal List<Component> components = new List<Component> ();
		readonly Transform ownTransform;

		public GameObject (string name) : this (name, true) {}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			ownTransform = new Transform ();
			ownTransform.go = this;
			components.Add (ownTransform);
			if (inScene) Engine.objects.Add (this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		/// <summary>
		/// Names are matched whole here, while Unity also reads a name containing slashes as a
		/// path.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.objects) {
				if (go.name == name && go.activeInHierarchy) return go;
			}
			return null;
		}

		public void SetActive (bool value) {
			bool before = activeInHierarchy;
			active = value;
			if (before != activeInHierarchy) Notify (value ? "OnEnable" : "OnDisable");
		}

		void Notify (string message) {
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b && b.awoken && b.enabled) b.Call (message, null);
			}
			foreach (Transform child in transform) {
				if (child.gameObject.active) child.gameObject.Notify (message);
			}
		}

		public T AddComponent<T> () where T : Component, new() { return (T)AddComponent (typeof(T)); }

		public Component AddComponent (Type componentType) {
			Component c = (Component)Activator.CreateInstance (componentType);
			c.go = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T && !c.gone) return (T)c;
			}
			return null;
		}

		/// <summary>
		/// A name that no script answers is silently ignored here. Unity's default RequireReceiver
		/// logs an error instead.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach (Component c in components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b) b.Call (methodName, value);
			}
		}

		internal IEnumerable<GameObject> Tree () {
			yield return this;
			foreach (Transform child in transform) {
				foreach (GameObject go in child.gameObject.Tree ()) yield return go;
			}
		}

		internal void DestroyTree () {
			foreach (GameObject go in new List<GameObject> (Tree ())) {
				go.destroyed = true;
				Engine.objects.Remove (go);
			}
			if (transform.parent != null) transform.parent.children.Remove (transform);
		}

		internal GameObject Copy (Transform parent) {
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localEulerAngles = transform.localEulerAngles;
			foreach (Component c in components) {
				if (c is Transform) continue;
				Component k = c.Clone ();
				k.go = copy;
				copy.components.Add (k);
			}
			foreach (Transform child in transform) child.gameObject.Copy (copy.transform);
			return copy;
		}
	}

	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		internal override bool gone { get { return destroyed || go.destroyed; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		public T GetComponent<T> () where T : Component { return go.GetComponent<T> (); }

		public T GetComponentInParent<T> () where T : Component {
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.GetComponent<T> ();
				if (c != null) return c;
			}
			return null;
		}

		public void SendMessage (string methodName) { go.SendMessage (methodName, null); }
		public void SendMessage (string methodName, object value) { go.SendMessage (methodName, value); }

		internal virtual Component Clone () { return (Component)MemberwiseClone (); }
	}

	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles;

		internal Transform () {}

		public Vector3 position {
			// Only parent offsets add up here. Unity also applies the parent's rotation and scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }

		public Transform FindChild (string name) {
			foreach (Transform child in children) {
				if (child.name == name) return child;
			}
			return null;
		}

		public Transform Find (string name) { return FindChild (name); }

		public void DetachChildren () {
			foreach (Transform child in children.ToArray ()) child.parent = null;
		}

		public IEnumerator GetEnumerator () { return children.ToArray ().GetEnumerator (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		List<Coroutine> coroutines = new List<Coroutine> ();

		class Coroutine {
			public string name;
			public IEnumerator routine;
			public int frame;
		}

		public static void print (object message) { Debug.Log (message); }

		public void StartCoroutine (string methodName, object value) {
			Coroutine c = new Coroutine { name = methodName, routine = (IEnumerator)Call (methodName, value), frame = Engine.frameCount };
			if (c.routine.MoveNext ()) coroutines.Add (c);
		}

		public void StopCoroutine (string methodName) { coroutines.RemoveAll (c => c.name == methodName); }

		internal void StepCoroutines () {
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (c.frame < Engine.frameCount && !c.routine.MoveNext ()) coroutines.Remove (c);
			}
		}

		// Calls the script's method of that name, public or private, with the value where it takes one.
		internal object Call (string methodName, object value) {
			foreach (MethodInfo m in GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (m.Name != methodName || m.GetParameters ().Length > 1 || m.DeclaringType.Assembly == typeof(MonoBehaviour).Assembly) continue;
				try {
					return m.Invoke (this, m.GetParameters ().Length == 0 ? null : new object[] { value });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				}
			}
			return null;
		}

		internal override Component Clone () {
			MonoBehaviour copy = (MonoBehaviour)base.Clone ();
			copy.awoken = copy.started = false;
			copy.coroutines = new List<Coroutine> ();
			return copy;
		}
	}
}
