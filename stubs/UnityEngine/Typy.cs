// Zastępnik silnika Unity 4 (stand-in, nie prawdziwy Unity): typy proste, matematyka, losowanie.
using System;

namespace UnityEngine {
	public struct Vector2 {
		internal float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static Vector3 Lerp(Vector3 from, Vector3 to, float t) { t = Mathf.Clamp01(t); return from + (to - from) * t; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		// Porównanie przybliżone, jak w Unity
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		/// <summary>
		/// Prints each component in full with default formatting, unlike Unity, which rounds each
		/// to one decimal place.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	// Obrót przechowywany jako kąty Eulera
	public struct Quaternion {
		internal float x, y, z;
		public static Quaternion identity { get { return new Quaternion(); } }
		/// <summary>
		/// Keeps the three angles as given, unlike Unity, which converts Euler degrees into a unit
		/// quaternion whose identity has w = 1, a component this struct lacks.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { x = x, y = y, z = z }; }
	}

	public struct Color {
		internal float r, g, b;
		public float a;
		internal Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color operator *(Color c, float d) { return new Color(c.r * d, c.g * d, c.b * d, c.a * d); }
		public static Color operator /(Color c, float d) { return new Color(c.r / d, c.g / d, c.b / d, c.a / d); }
		public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
	}

	public struct Color32 {
		internal byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		static byte bajt(float f) { return (byte)Math.Round(Mathf.Clamp01(f) * 255); }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
		public static implicit operator Color32(Color c) { return new Color32(bajt(c.r), bajt(c.g), bajt(c.b), bajt(c.a)); }
		public static Color32 Lerp(Color32 x, Color32 y, float t) {
			t = Mathf.Clamp01(t);
			return new Color32((byte)(x.r + (y.r - x.r) * t), (byte)(x.g + (y.g - x.g) * t), (byte)(x.b + (y.b - x.b) * t), (byte)(x.a + (y.a - x.a) * t));
		}
	}

	public struct Rect {
		internal float x, y, szerokosc, wysokosc;
		public Rect(float left, float top, float width, float height) { x = left; y = top; szerokosc = width; wysokosc = height; }
	}

	public struct Ray {
		internal Vector3 poczatek, kierunek;
	}

	public struct RaycastHit {
		internal Transform _transform;
		public Transform transform { get { return _transform; } }
	}

	public enum KeyCode { Escape = 27 }

	// Inne fazy niż Began są tu tylko liczbami
	public enum TouchPhase { Began = 0 }

	public struct Touch {
		internal TouchPhase _faza;
		internal Vector2 _pozycja;
		public TouchPhase phase { get { return _faza; } }
		public Vector2 position { get { return _pozycja; } }
	}

	public static class Mathf {
		public const float Rad2Deg = 57.29578f;
		internal static float Clamp01(float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Lerp(float from, float to, float t) { return from + (to - from) * Clamp01(t); }
		public static float Log10(float f) { return (float)Math.Log10(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
	}

	public static class Random {
		internal static System.Random los = new System.Random();
		/// <summary>
		/// NextDouble never returns 1, while Unity's Random.value can return 1.0.
		/// </summary>
		public static float value { get { return (float)los.NextDouble(); } }
		public static Vector2 insideUnitCircle {
			get { double k = los.NextDouble() * 2 * Math.PI, r = Math.Sqrt(los.NextDouble()); return new Vector2((float)(r * Math.Cos(k)), (float)(r * Math.Sin(k))); }
		}
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction {
		internal float sekundy;
		public WaitForSeconds(float seconds) { sekundy = seconds; }
	}
}
