// Stand-in for the Unity engine's value types and math helpers (UnityEngine).
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return "(" + Vector3.Text(x) + ", " + Vector3.Text(y) + ")";
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		/// <summary>
		/// At most two decimals, so 15 prints as 15 and 6.333 as 6.33; Unity's Vector3 prints a
		/// fixed number of decimals instead.
		/// </summary>
		internal static string Text(float value)
		{
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			return "(" + Text(x) + ", " + Text(y) + ", " + Text(z) + ")";
		}
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public static Vector4 zero { get { return new Vector4(); } }
	}

	/// <summary>Keeps the Euler angles it was made from.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}

		/// <summary>
		/// Prints the stored Euler angles, where Unity's Quaternion prints its four components x,
		/// y, z and w.
		/// </summary>
		public override string ToString()
		{
			return eulerAngles.ToString();
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public bool Contains(Vector3 point)
		{
			return Math.Abs(point.x - center.x) <= size.x / 2 && Math.Abs(point.y - center.y) <= size.y / 2 && Math.Abs(point.z - center.z) <= size.z / 2;
		}
	}

	public static class Mathf
	{
		public static float Ceil(float f)
		{
			return (float)Math.Ceiling(f);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>The maximum is excluded, as in Unity's integer Range.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
