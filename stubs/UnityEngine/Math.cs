// Stand-in for the Unity engine's math types (Vector3, Vector2, Quaternion, Mathf, Color). Not the
// real engine: System.Numerics does the rotation math.
using System;
using System.Globalization;
using Numerics = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			var d = a - b;
			return MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp (t, 0f, 1f);
		}

		/// <summary>
		/// Steps at most maxDistanceDelta toward target, without passing it.
		/// </summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance (current, target);
			if (distance <= maxDistanceDelta || distance == 0f)
				return target;
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2 (0f, 0f); } }

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp (t, 0f, 1f);
			return new Vector2 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
	}

	/// <summary>
	/// Euler angles turn around z, then x, then y, in degrees.
	/// </summary>
	public struct Quaternion {
		const float Deg = MathF.PI / 180f;
		Numerics.Quaternion q;

		Quaternion (Numerics.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion (Numerics.Quaternion.Identity); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion (Numerics.Quaternion.CreateFromYawPitchRoll (y * Deg, x * Deg, z * Deg));
		}

		/// <summary>
		/// Turns (0, 0, 1) to the given direction with y up; a zero direction gives no rotation.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward)
		{
			if (forward.x == 0f && forward.y == 0f && forward.z == 0f)
				return identity;
			float flat = MathF.Sqrt (forward.x * forward.x + forward.z * forward.z);
			return Euler (MathF.Atan2 (-forward.y, flat) / Deg, MathF.Atan2 (forward.x, forward.z) / Deg, 0f);
		}

		internal static Quaternion Inverse (Quaternion r)
		{
			return new Quaternion (Numerics.Quaternion.Inverse (r.q));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.q * b.q);
		}

		public static Vector3 operator * (Quaternion r, Vector3 v)
		{
			var t = Numerics.Vector3.Transform (new Numerics.Vector3 (v.x, v.y, v.z), r.q);
			return new Vector3 (t.X, t.Y, t.Z);
		}

		/// <summary>
		/// Each angle from 0 to 360.
		/// </summary>
		internal Vector3 eulerAngles {
			get {
				float x = MathF.Asin (Mathf.Clamp (2f * (q.W * q.X - q.Y * q.Z), -1f, 1f));
				float y = MathF.Atan2 (2f * (q.X * q.Z + q.W * q.Y), 1f - 2f * (q.X * q.X + q.Y * q.Y));
				float z = MathF.Atan2 (2f * (q.X * q.Y + q.W * q.Z), 1f - 2f * (q.X * q.X + q.Z * q.Z));
				return new Vector3 (Degrees (x), Degrees (y), Degrees (z));
			}
		}

		static float Degrees (float radians)
		{
			return (radians / Deg % 360f + 360f) % 360f;
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max)
		{
			// Math.Clamp throws ArgumentException when min is greater than max, whereas Unity's
			// Mathf.Clamp does not throw.
			return Math.Clamp (value, min, max);
		}

		public static int RoundToInt (float f)
		{
			return (int)Math.Round (f);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color (0f, 1f, 0f, 1f); } }
		public static Color red { get { return new Color (1f, 0f, 0f, 1f); } }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}
}
