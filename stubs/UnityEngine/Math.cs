// Stand-in for the Unity engine: vectors, maths, colours and rectangles.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b) {
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		/// <summary>
		/// Turns the direction of a toward b along the great circle and blends the length. Where
		/// either vector is zero, or the two lie on one line, it is a straight blend.
		/// </summary>
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			float la = Distance(a, new Vector3()), lb = Distance(b, new Vector3());
			Vector3 straight = a * (1 - t) + b * t;
			if (la == 0 || lb == 0) {
				return straight;
			}
			double dot = Math.Clamp((a.x * b.x + a.y * b.y + a.z * b.z) / (la * lb), -1, 1);
			double theta = Math.Acos(dot);
			if (Math.Sin(theta) < 1e-6) {
				return straight;
			}
			float wa = (float)(Math.Sin((1 - t) * theta) / Math.Sin(theta)) / la;
			float wb = (float)(Math.Sin(t * theta) / Math.Sin(theta)) / lb;
			return (a * wa + b * wb) * (la + (lb - la) * t);
		}
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;

		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
		public static float Round(float f) { return (float)Math.Round(f); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
