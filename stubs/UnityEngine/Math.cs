// Stand-in for the Unity engine's math types (Vector2, Vector3, Quaternion, Rect, Mathf): only what the
// scripts call, with Unity's conventions (Euler angles in degrees, applied z, then x, then y).
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) {
			return new Vector2(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t));
		}
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion Euler(float x, float y, float z) {
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}
		static Quaternion Axis(float ax, float ay, float az, float degrees) {
			float half = degrees * (float)Math.PI / 360, s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles {
			get {
				float pitch = (float)Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
				float yaw = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				float roll = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
			}
		}
		static float Degrees(float radians) {
			float degrees = radians * 180 / (float)Math.PI % 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}

		public static Quaternion Inverse(Quaternion q) {
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
	}
}
