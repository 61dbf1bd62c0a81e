// Stand-in for the Unity engine (UnityEngine): the frame loop, scenes, time, input, camera, taps
// and resources. Engine holds the few calls that the host makes in the engine's place: run a
// frame, tap, register a scene builder, clear everything.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<KeyValuePair<Object, float>> delayedDestroys = new List<KeyValuePair<Object, float>> ();
		internal static int frameCount;
		internal static string levelToLoad;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		public static void RegisterScene (string name, Action build) { scenes [name] = build; }

		// Runs one frame: Awake and OnEnable of new scripts, then Start, then the tap's mouse
		// messages, Update, bodies, coroutines, timed destroys, and a pending scene load.
		public static void Frame (float seconds = 0.02f) {
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.awoken || !Live (b)) continue;
				b.awoken = true;
				b.Call ("Awake", null);
				if (b.enabled && Live (b)) b.Call ("OnEnable", null);
			}
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.awoken && !b.started && b.enabled && Live (b)) {
					b.started = true;
					b.Call ("Start", null);
				}
			}
			if (Input.tapped) {
				RaycastHit2D hit = Physics2D.Raycast (Input.mousePosition, Vector2.zero);
				if (hit.collider != null) {
					hit.collider.SendMessage ("OnMouseDown");
					if (hit.collider != null) hit.collider.SendMessage ("OnMouseUp");
				}
			}
			foreach (MonoBehaviour b in Behaviours ()) {
				if (b.started && b.enabled && Live (b)) b.Call ("Update", null);
			}
			foreach (Component c in Components ()) {
				Rigidbody2D body = c as Rigidbody2D;
				if (body && !body.isKinematic && body.gameObject.activeInHierarchy) body.transform.position += (Vector3)body.velocity * Time.deltaTime;
			}
			foreach (MonoBehaviour b in Behaviours ()) {
				if (Live (b)) b.StepCoroutines ();
			}
			foreach (KeyValuePair<Object, float> d in delayedDestroys.ToArray ()) {
				delayedDestroys.Remove (d);
				if (d.Value <= Time.deltaTime) Object.Destroy (d.Key);
				else delayedDestroys.Add (new KeyValuePair<Object, float> (d.Key, d.Value - Time.deltaTime));
			}
			Input.tapped = false;
			if (levelToLoad != null) LoadLevelNow ();
		}

		// A frame in which the screen is tapped at that point.
		public static void Tap (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
			Input.tapped = true;
			Frame ();
		}

		public static void Reset () {
			foreach (GameObject go in objects.ToArray ()) Object.Destroy (go);
			scenes.Clear ();
			delayedDestroys.Clear ();
			Resources.registered.Clear ();
			levelToLoad = null;
			Application.loadedLevelName = "";
			Time.timeScale = 1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Social.Active = null;
		}

		static void LoadLevelNow () {
			string name = levelToLoad;
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray ()) {
				if (go.transform.parent == null && !go.keep) Object.Destroy (go);
			}
			Application.loadedLevelName = name;
			Action build;
			if (scenes.TryGetValue (name, out build)) build ();
		}

		static bool Live (MonoBehaviour b) { return !b.gone && b.gameObject.activeInHierarchy; }

		internal static List<Component> Components () {
			List<Component> all = new List<Component> ();
			foreach (GameObject go in objects.ToArray ()) all.AddRange (go.components);
			return all;
		}

		static IEnumerable<MonoBehaviour> Behaviours () {
			foreach (Component c in Components ()) {
				if (c is MonoBehaviour) yield return (MonoBehaviour)c;
			}
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (string name) { Engine.levelToLoad = name; }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input {
		internal static bool tapped;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) { return button == 0 && tapped; }
	}

	public class Camera : Behaviour {
		public static Camera main {
			get {
				foreach (Component c in Engine.Components ()) {
					if (c is Camera && c.tag == "MainCamera" && c.gameObject.activeInHierarchy) return (Camera)c;
				}
				return null;
			}
		}

		// The screen and the world share their coordinates here.
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public static class Physics2D {
		// The enabled collider of an active object that holds the point; the direction is not used.
		public static RaycastHit2D Raycast (Vector2 origin, Vector2 direction) {
			foreach (Component c in Engine.Components ()) {
				Collider2D collider = c as Collider2D;
				if (collider && collider.enabled && collider.gameObject.activeInHierarchy && collider.Contains (origin)) return new RaycastHit2D { collider = collider };
			}
			return new RaycastHit2D ();
		}
	}

	public static class Resources {
		internal static Dictionary<string, Object> registered = new Dictionary<string, Object> ();

		// The host's call: keeps an object (a prefab, out of the scene) to be loaded under that path.
		public static void Register (string path, Object asset) {
			GameObject go = asset as GameObject;
			if (go != null) {
				foreach (GameObject part in go.Tree ()) Engine.objects.Remove (part);
			}
			registered [path] = asset;
		}

		// Missing art is a blank placeholder of that type, named after the path.
		public static Object Load (string path, Type systemTypeInstance) {
			Object asset;
			if (registered.TryGetValue (path, out asset)) return asset;
			if (systemTypeInstance == typeof(GameObject)) return new GameObject (path, false);
			asset = (Object)Activator.CreateInstance (systemTypeInstance);
			asset.name = path;
			return asset;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
