// Stand-in for the Unity engine (not Unity's code): vectors, rotations and the math helpers the
// scripts call, with Unity's conventions (Euler angles applied Z, then X, then Y; degrees).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		internal static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		/// <summary>
		/// Only an exact zero gives zero here; Unity's normalized gives zero for any magnitude up
		/// to 1e-5.
		/// </summary>
		internal Vector3 Normal { get { float m = magnitude; return m == 0 ? zero : this / m; } }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		public static Quaternion Euler (float x, float y, float z) { return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z); }

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 a = fromDirection.Normal, b = toDirection.Normal, c = Vector3.Cross (a, b);
			var q = new Quaternion (c.x, c.y, c.z, 1 + a.x * b.x + a.y * b.y + a.z * b.z);
			float m = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / m, q.y / m, q.z / m, q.w / m);
		}

		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, 2 * (w * x - y * z))));
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians) { return (float)((radians * 180 / Math.PI + 360) % 360); }

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			var u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	public struct Matrix4x4
	{
		/// <summary>
		/// A default Matrix4x4 here holds no array, so its members throw; Unity's default is the
		/// zero matrix.
		/// </summary>
		float [,] m;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			var r = new float [4, 4];
			Vector3 [] columns = { q * new Vector3 (s.x, 0, 0), q * new Vector3 (0, s.y, 0), q * new Vector3 (0, 0, s.z), pos };
			for (int c = 0; c < 4; c++) {
				r [0, c] = columns [c].x;
				r [1, c] = columns [c].y;
				r [2, c] = columns [c].z;
			}
			r [3, 3] = 1;
			return new Matrix4x4 { m = r };
		}

		// Gauss-Jordan elimination with partial pivoting.
		public Matrix4x4 inverse {
			get {
				var a = (float [,])m.Clone ();
				var r = new float [4, 4];
				for (int i = 0; i < 4; i++) r [i, i] = 1;
				for (int c = 0; c < 4; c++) {
					int p = c;
					for (int i = c + 1; i < 4; i++) if (Math.Abs (a [i, c]) > Math.Abs (a [p, c])) p = i;
					for (int j = 0; j < 4; j++) {
						(a [c, j], a [p, j]) = (a [p, j], a [c, j]);
						(r [c, j], r [p, j]) = (r [p, j], r [c, j]);
					}
					float d = a [c, c];
					for (int j = 0; j < 4; j++) { a [c, j] /= d; r [c, j] /= d; }
					for (int i = 0; i < 4; i++) {
						if (i == c) continue;
						float f = a [i, c];
						for (int j = 0; j < 4; j++) { a [i, j] -= f * a [c, j]; r [i, j] -= f * r [c, j]; }
					}
				}
				return new Matrix4x4 { m = r };
			}
		}

		public Vector3 MultiplyVector (Vector3 v)
		{
			return new Vector3 (m [0, 0] * v.x + m [0, 1] * v.y + m [0, 2] * v.z, m [1, 0] * v.x + m [1, 1] * v.y + m [1, 2] * v.z, m [2, 0] * v.x + m [2, 1] * v.y + m [2, 2] * v.z);
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp (t, 0, 1); }
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
		public static int RoundToInt (float f) { return (int)Math.Round (f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		// The max is left out, as in Unity; min above max counts down from min.
		public static int Range (int min, int max) { return min + (int)Math.Floor (random.NextDouble () * (max - min)); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}
}
