// Stand-in for the Unity engine: not Unity itself. Vector3, Quaternion and Color.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public static readonly Vector3 up = new Vector3(0, 1, 0);

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Internal here, while Unity's Vector3.magnitude is public.
		/// </summary>
		internal float magnitude {
			get { return (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z); }
		}

		internal static Vector3 Scale (Vector3 a, Vector3 b) {
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
	}

	public struct Quaternion {
		public float x, y, z, w;

		internal static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

		/// <summary>
		/// Internal and taking doubles here, each narrowed to float, whereas Unity's Quaternion
		/// constructor is public and takes floats.
		/// </summary>
		internal Quaternion (double x, double y, double z, double w) {
			this.x = (float)x;
			this.y = (float)y;
			this.z = (float)z;
			this.w = (float)w;
		}

		internal static Quaternion AngleAxis (float angle, Vector3 axis) {
			double half = angle * Math.PI / 360;
			Vector3 n = axis * (1 / axis.magnitude);
			double s = Math.Sin(half);
			return new Quaternion(n.x * s, n.y * s, n.z * s, Math.Cos(half));
		}

		// Unity's order: z first, then x, then y
		public static Quaternion Euler (Vector3 euler) {
			return AngleAxis(euler.y, new Vector3(0, 1, 0)) * AngleAxis(euler.x, new Vector3(1, 0, 0)) * AngleAxis(euler.z, new Vector3(0, 0, 1));
		}

		internal static Quaternion Inverse (Quaternion q) {
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		// Each angle in [0, 360), x in [0, 90] or [270, 360)
		public Vector3 eulerAngles {
			get {
				double m02 = 2 * (this.x * this.z + this.w * this.y);
				double m12 = 2 * (this.y * this.z - this.w * this.x);
				double m22 = 1 - 2 * (this.x * this.x + this.y * this.y);
				double m10 = 2 * (this.x * this.y + this.w * this.z);
				double m11 = 1 - 2 * (this.x * this.x + this.z * this.z);
				double m00 = 1 - 2 * (this.y * this.y + this.z * this.z);
				double m20 = 2 * (this.x * this.z - this.w * this.y);
				double ax = Math.Asin(Math.Clamp(-m12, -1, 1));
				double ay, az;
				if (Math.Abs(m12) < 0.999999) {
					ay = Math.Atan2(m02, m22);
					az = Math.Atan2(m10, m11);
				}
				else {
					ay = Math.Atan2(-m20, m00);
					az = 0;
				}
				return new Vector3(Degrees(ax), Degrees(ay), Degrees(az));
			}
		}

		static float Degrees (double radians) {
			double d = radians * 180 / Math.PI % 360;
			float f = (float)(d < 0 ? d + 360 : d);
			return f >= 360 ? 0 : f;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			// v + 2w(u x v) + 2u x (u x v), u being the vector part
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross (Vector3 a, Vector3 b) {
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static readonly Color black = new Color(0, 0, 0, 1);

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color Lerp (Color from, Color to, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}
}
