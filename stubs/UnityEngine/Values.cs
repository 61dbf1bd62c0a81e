// Stand-in for the Unity engine (UnityEngine): vectors, colours, rectangles and maths, as plain values.
using System;

namespace UnityEngine {

	/// <summary>
	/// Plain value types and maths helpers in place of the engine's own.
	/// </summary>
	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2 (0, 0); } }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		/// <summary>
		/// Compares exactly, unlike Unity, whose == treats nearly equal vectors as equal.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode () { return x.GetHashCode () ^ y.GetHashCode () ^ z.GetHashCode (); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 toTarget = target - current;
			float distance = (float)Math.Sqrt (toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion {
		/// <summary>
		/// Gives an all-zero quaternion here, unlike Unity's identity, whose w is 1.
		/// </summary>
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect {
		public float width, height;
	}

	public class RectOffset {
		public int left, right, top, bottom;
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Math.Clamp (t, 0f, 1f); }
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		public static int seed { set { generator = new System.Random (value); } }

		public static int Range (int min, int max) { return generator.Next (min, max); }
	}
}
