// Stand-in for the Unity engine (UnityEngine): the built-in components, kept as plain state. Nothing
// is drawn or played, and bodies move by their velocity only, with no gravity or collisions.
using System.Collections.Generic;

namespace UnityEngine {

	public class TextMesh : Component {
		public string text = "";
		public Color color = new Color (1, 1, 1, 1);
	}

	public class SpriteRenderer : Component {
		public Color color = new Color (1, 1, 1, 1);
	}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour {
		public AudioClip lastClip;

		public void PlayOneShot (AudioClip clip) { lastClip = clip; }
	}

	public static class AudioListener {
		public static float volume = 1;
		public static bool pause;
	}

	public class Animation : Behaviour {
		public string lastPlayed;

		public bool Play (string animation) { lastPlayed = animation; return true; }
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> parameters = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) { parameters [name] = value; }
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Collider2D : Behaviour {
		internal virtual bool Contains (Vector2 point) { return false; }
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;

		internal override bool Contains (Vector2 point) {
			Vector3 center = transform.position;
			return (point.x - center.x) * (point.x - center.x) + (point.y - center.y) * (point.y - center.y) <= radius * radius;
		}
	}

	public class Collision2D {
		public Collision2D (Collider2D collider) { this.collider = collider; }

		public Collider2D collider { get; private set; }

		// The transform of the body that the collider belongs to.
		public Transform transform {
			get {
				Rigidbody2D body = collider.GetComponentInParent<Rigidbody2D> ();
				return body != null ? body.transform : collider.transform;
			}
		}
	}

	public class RectTransform : Component {
		public Vector2 sizeDelta;

		public Rect rect { get { return new Rect { width = sizeDelta.x, height = sizeDelta.y }; } }
	}

	public class ScriptableObject : Object {}
}
