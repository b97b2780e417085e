// A stand-in for the Unity engine, not a rebuild of it: the value types that the scripts in src/
// call. Rotations are quaternions; Euler angles are in degrees, applied Z, then X, then Y.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
	public record struct Vector2(float x, float y);

	/// <summary>
	/// Both == and Equals on this record compare every field exactly. Unity's Vector3 == also
	/// counts vectors within a tiny tolerance of each other as equal.
	/// </summary>
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal Num.Vector3 Sys { get { return new Num.Vector3(x, y, z); } }
		internal static Vector3 From(Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public record struct Quaternion(float x, float y, float z, float w)
	{
		internal Num.Quaternion Sys { get { return new Num.Quaternion(x, y, z, w); } }
		internal static Quaternion From(Num.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return From(a.Sys * b.Sys); }
		public static Vector3 operator *(Quaternion q, Vector3 v) { return Vector3.From(Num.Vector3.Transform(v.Sys, q.Sys)); }

		internal static Quaternion Euler(Vector3 e)
		{
			const float rad = MathF.PI / 180;
			return From(Num.Quaternion.CreateFromYawPitchRoll(e.y * rad, e.x * rad, e.z * rad));
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return From(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.Sys), angle * MathF.PI / 180));
		}

		internal Vector3 eulerAngles
		{
			get
			{
				double m02 = 2 * (x * z + w * y), m12 = 2 * (y * z - w * x), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double m20 = 2 * (x * z - w * y), m00 = 1 - 2 * (y * y + z * z);
				double pitch = Math.Asin(Math.Clamp(-m12, -1, 1));
				if (Math.Abs(m12) > 0.999999)
					return Degrees(pitch, Math.Atan2(-m20, m00), 0);
				return Degrees(pitch, Math.Atan2(m02, m22), Math.Atan2(m10, m11));
			}
		}

		static Vector3 Degrees(double x, double y, double z) { return new Vector3(Wrap(x), Wrap(y), Wrap(z)); }

		static float Wrap(double radians)
		{
			float a = (float)(radians * 180 / Math.PI % 360);
			if (a < 0) a += 360;
			return a >= 360 ? 0 : a;
		}
	}

	public record struct Color(float r, float g, float b, float a = 1)
	{
		public static Color white { get { return new Color(1, 1, 1); } }
	}

	public record struct Rect(float x, float y, float width, float height);
}
