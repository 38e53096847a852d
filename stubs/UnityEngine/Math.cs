// Stand-in for the engine's math types: Vector2, Vector3, Quaternion, Mathf and Random, with only
// the members the game's scripts call.
using System;

namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero {
			get { return new Vector2 (0, 0); }
		}

		public float magnitude {
			get { return (float)Math.Sqrt (x * x + y * y); }
		}

		public void Normalize () {
			float m = magnitude;
			this = m > 1e-5f ? new Vector2 (x / m, y / m) : zero;
		}

		public static Vector2 operator * (Vector2 v, float d) {
			return new Vector2 (v.x * d, v.y * d);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Quaternion {

		public static Quaternion identity {
			// This has no components, unlike Unity's identity (0, 0, 0, 1), so it carries no
			// rotation.
			get { return new Quaternion (); }
		}
	}

	public static class Mathf {

		public static float Clamp (float value, float min, float max) {
			return Math.Max (min, Math.Min (max, value));
		}
	}

	public static class Random {

		static System.Random random = new System.Random ();

		/// <summary>The maximum is excluded; Range (n, n) gives n.</summary>
		public static int Range (int min, int max) {
			return random.Next (min, Math.Max (min, max));
		}
	}
}
