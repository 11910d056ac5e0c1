// A plain stand-in for the Unity engine, not the engine: its vectors, rotations and numbers.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// In this stub any index other than 0 or 1 gives z, unlike Unity, which throws for an
		/// index outside 0 to 2.
		/// </summary>
		public float this[int index] { get { return index == 0 ? x : index == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 1e-5f ? this / magnitude : new Vector3 (); } }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }

		public override string ToString () { return $"({x:F1}, {y:F1}, {z:F1})"; }
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	/** A rotation, held as its angles in degrees: about z first, then x, then y */
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion (); } }

		public static Quaternion LookRotation (Vector3 forward) {
			double flat = Math.Sqrt (forward.x * forward.x + forward.z * forward.z);
			return new Quaternion { eulerAngles = new Vector3 ((float)(-Math.Atan2 (forward.y, flat) * 180 / Math.PI), (float)(Math.Atan2 (forward.x, forward.z) * 180 / Math.PI), 0) };
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 v) {
			Vector3 e = rotation.eulerAngles * (float)(Math.PI / 180);
			float cx = (float)Math.Cos (e.x), sx = (float)Math.Sin (e.x), cy = (float)Math.Cos (e.y), sy = (float)Math.Sin (e.y), cz = (float)Math.Cos (e.z), sz = (float)Math.Sin (e.z);
			v = new Vector3 (v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
			v = new Vector3 (v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
			return new Vector3 (v.x * cy + v.z * sy, v.y, v.z * cy - v.x * sy);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint (float distance) { return origin + direction * distance; }
	}

	public static class Mathf {
		public static float Sin (float f) { return (float)Math.Sin (f); }

		public static float SmoothStep (float from, float to, float t) {
			t = Math.Clamp (t, 0, 1);
			t = -2 * t * t * t + 3 * t * t;
			return to * t + from * (1 - t);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		/** Fixes the draws that follow */
		public static int seed { set { random = new System.Random (value); } }
		public static float value { get { return (float)random.NextDouble (); } }

		/** max is exclusive; with min above max the draw is above max and at most min */
		public static int Range (int min, int max) {
			return min <= max ? random.Next (min, max) : min - random.Next (min - max);
		}
	}
}
