// A plain stand-in for the Unity engine, which is not rebuilt: the values, attributes and static
// helpers that the game's scripts and the start use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator *(float f, Vector3 a) { return a * f; }
		public static Vector3 operator /(Vector3 a, float f) { return a * (1 / f); }
		/// <summary>
		/// Any index other than 0 or 1 gives z here, while Unity throws for an index outside 0 to
		/// 2.
		/// </summary>
		public float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m < 1e-6f ? zero : this / m; } }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }
		public static Vector3 MoveTowards(Vector3 a, Vector3 b, float step)
		{
			Vector3 d = b - a;
			return d.magnitude <= step ? b : a + d.normalized * step;
		}
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		/// <summary>Degrees, applied as Unity does: around z, then x, then y.</summary>
		public static Quaternion Euler(Vector3 e)
		{
			Func<float, float> h = a => a * (float)Math.PI / 360;
			Quaternion qx = new Quaternion((float)Math.Sin(h(e.x)), 0, 0, (float)Math.Cos(h(e.x)));
			Quaternion qy = new Quaternion(0, (float)Math.Sin(h(e.y)), 0, (float)Math.Cos(h(e.y)));
			Quaternion qz = new Quaternion(0, 0, (float)Math.Sin(h(e.z)), (float)Math.Cos(h(e.z)));
			return qy * qx * qz;
		}

		public static Quaternion LookRotation(Vector3 f)
		{
			f = f.normalized;
			float toDeg = 180 / (float)Math.PI;
			return Euler(new Vector3(-(float)Math.Asin(f.y) * toDeg, (float)Math.Atan2(f.x, f.z) * toDeg, 0));
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color grey { get { return gray; } }
		public static Color Lerp(Color x, Color y, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
		/// <summary>
		/// Prints two decimals in parentheses. Unity's Color prints RGBA( with three decimals, so
		/// the test logs match only this stub.
		/// </summary>
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a); }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Clamp01(float t) { return Math.Max(0, Math.Min(1, t)); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
	}

	/// <summary>Unity's ranges: a float range includes max, an int range leaves it out.</summary>
	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int seed { set { generator = new System.Random(value); } }
		public static float Range(float min, float max) { return min + (float)(generator.Next() / (double)(int.MaxValue - 1)) * (max - min); }
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public enum KeyCode
	{
		None, Return, Escape, Space, LeftShift, LeftControl, UpArrow, DownArrow, LeftArrow, RightArrow, W, A, S, D, Mouse0
	}

	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored. Unity adds the required component when this script is added.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public static class Screen
	{
		public static bool lockCursor;
		public static bool showCursor = true;
	}

	public static class RenderSettings
	{
		public static Color fogColor = Color.gray;
		public static Color ambientLight = Color.gray;
	}

	/// <summary>Does nothing: OnDrawGizmos is editor-only and never called in a played game.</summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message); }
		/// <summary>
		/// Warnings and errors print just like Log, with no mark of their severity, unlike Unity's
		/// console.
		/// </summary>
		public static void LogWarning(object message) { Engine.Print(message); }
		public static void LogError(object message) { Engine.Print(message); }
	}
}
