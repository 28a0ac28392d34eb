// Stand-in for Unity 4.x's math types: Vector2, Vector3, Vector4, Quaternion, Color, Color32, Rect,
// Mathf, Random (over System.Random; seed set by the host, Host.SetRandomSeed), Keyframe and
// AnimationCurve (Hermite evaluation, as the NGUI tweens sample it).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Unity's Vector2 also defines == and !=, which this stub does not.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }
		public static Vector2 one { get { return new Vector2(1f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public float sqrMagnitude { get { return x * x + y * y; } }

		public Vector2 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1E-05f ? new Vector2(x / m, y / m) : zero;
			}
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator *(float d, Vector2 a) { return new Vector2(a.x * d, a.y * d); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3(float x, float y)
		{
			this.x = x;
			this.y = y;
			z = 0f;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1E-05f ? new Vector3(x / m, y / m, z / m) : zero;
			}
		}

		public void Set(float new_x, float new_y, float new_z)
		{
			x = new_x;
			y = new_y;
			z = new_z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		// Unity compares vectors within 1e-5.
		public static bool operator ==(Vector3 lhs, Vector3 rhs) { return (lhs - rhs).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=(Vector3 lhs, Vector3 rhs) { return !(lhs == rhs); }

		public override bool Equals(object other)
		{
			if (!(other is Vector3))
				return false;
			Vector3 v = (Vector3)other;
			return x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// These fields are internal here, while Unity's Quaternion x, y, z and w are public.
		/// </summary>
		internal float x;
		internal float y;
		internal float z;
		internal float w;

		/// <summary>
		/// Internal in this stub, while Unity's Quaternion(x, y, z, w) constructor is public.
		/// </summary>
		internal Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Unity's order: z, then x, then y (degrees).
		public static Quaternion Euler(float x, float y, float z)
		{
			double d = Math.PI / 360.0;
			double cx = Math.Cos(x * d), sx = Math.Sin(x * d);
			double cy = Math.Cos(y * d), sy = Math.Sin(y * d);
			double cz = Math.Cos(z * d), sz = Math.Sin(z * d);
			return new Quaternion(
				(float)(cy * sx * cz + sy * cx * sz),
				(float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz),
				(float)(cy * cx * cz + sy * sx * sz));
		}

		/// <summary>
		/// Internal here, while Unity's Quaternion.Inverse is public.
		/// </summary>
		internal static Quaternion Inverse(Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			if (n <= 0f)
				return identity;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		/// <summary>
		/// Internal and read-only in this stub, while Unity's eulerAngles is public and can be set.
		/// </summary>
		internal Vector3 eulerAngles
		{
			get
			{
				// Inverse of Euler (z, x, y order), in degrees within [0, 360).
				double sinX = 2.0 * (w * x - y * z);
				double ex = Math.Abs(sinX) >= 1.0 ? Math.PI / 2 * Math.Sign(sinX) : Math.Asin(sinX);
				double ey = Math.Atan2(2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y));
				double ez = Math.Atan2(2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z));
				return new Vector3(Deg(ex), Deg(ey), Deg(ez));
			}
		}

		static float Deg(double rad)
		{
			double deg = rad * 180.0 / Math.PI;
			deg %= 360.0;
			if (deg < 0.0)
				deg += 360.0;
			return (float)deg;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
			float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2;
			float xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
			float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
			return new Vector3(
				(1f - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
				(xy + wz) * v.x + (1f - (xx + zz)) * v.y + (yz - wx) * v.z,
				(xz - wy) * v.x + (yz + wx) * v.y + (1f - (xx + yy)) * v.z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b) : this(r, g, b, 1f)
		{
		}

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }

		public static Color operator *(Color a, float b)
		{
			return new Color(a.r * b, a.g * b, a.b * b, a.a * b);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public struct Rect
	{
		float m_XMin;
		float m_YMin;
		float m_Width;
		float m_Height;

		public Rect(float x, float y, float width, float height)
		{
			m_XMin = x;
			m_YMin = y;
			m_Width = width;
			m_Height = height;
		}

		public float x { get { return m_XMin; } set { m_XMin = value; } }
		public float y { get { return m_YMin; } set { m_YMin = value; } }
		public float width { get { return m_Width; } set { m_Width = value; } }
		public float height { get { return m_Height; } set { m_Height = value; } }

		public Vector2 center { get { return new Vector2(m_XMin + m_Width / 2f, m_YMin + m_Height / 2f); } }
		public Vector2 min { get { return new Vector2(Math.Min(m_XMin, m_XMin + m_Width), Math.Min(m_YMin, m_YMin + m_Height)); } }
		public Vector2 max { get { return new Vector2(Math.Max(m_XMin, m_XMin + m_Width), Math.Max(m_YMin, m_YMin + m_Height)); } }

		public void Set(float x, float y, float width, float height)
		{
			m_XMin = x;
			m_YMin = y;
			m_Width = width;
			m_Height = height;
		}

		// Unity: xMin <= x < xMax and yMin <= y < yMax.
		public bool Contains(Vector3 point)
		{
			return point.x >= m_XMin && point.x < m_XMin + m_Width && point.y >= m_YMin && point.y < m_YMin + m_Height;
		}
	}

	public struct Mathf
	{
		public const float PI = 3.14159274f;

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int value) { return Math.Abs(value); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }

		public static float Repeat(float t, float length)
		{
			return t - (float)Math.Floor(t / length) * length;
		}

		// Unity rounds halves to even (Math.Round's default).
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		/// <summary>
		/// Internal here, while Unity's Mathf.Clamp01 is public.
		/// </summary>
		internal static float Clamp01(float value)
		{
			return value < 0f ? 0f : (value > 1f ? 1f : value);
		}
	}

	public sealed class Random
	{
		/// <summary>
		/// System.Random gives other numbers than Unity's generator for the same seed. Unity 4.x
		/// also has a Random.seed property, which this stub does not, so only Host.SetRandomSeed
		/// reseeds it.
		/// </summary>
		static System.Random s_Random = new System.Random();

		internal static void SetSeed(int seed)
		{
			s_Random = new System.Random(seed);
		}

		// [0, 1] inclusive, as Unity.
		public static float value { get { return (float)(s_Random.Next(0, 16777217) / 16777216.0); } }

		// min inclusive, max exclusive (max returned when max <= min, as Unity).
		public static int Range(int min, int max)
		{
			return max > min ? s_Random.Next(min, max) : min;
		}

		// min and max inclusive.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				double angle = s_Random.NextDouble() * 2.0 * Math.PI;
				double radius = Math.Sqrt(s_Random.NextDouble());
				return new Vector2((float)(Math.Cos(angle) * radius), (float)(Math.Sin(angle) * radius));
			}
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3((float)(s_Random.NextDouble() * 2.0 - 1.0), (float)(s_Random.NextDouble() * 2.0 - 1.0), (float)(s_Random.NextDouble() * 2.0 - 1.0));
					if (v.sqrMagnitude <= 1f)
						return v;
				}
			}
		}
	}

	public struct Keyframe
	{
		/// <summary>
		/// These fields are internal here, while Unity's Keyframe exposes time, value, inTangent
		/// and outTangent as public properties.
		/// </summary>
		internal float m_Time;
		internal float m_Value;
		internal float m_InTangent;
		internal float m_OutTangent;

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			m_Time = time;
			m_Value = value;
			m_InTangent = inTangent;
			m_OutTangent = outTangent;
		}
	}

	[Serializable]
	public sealed class AnimationCurve
	{
		/// <summary>
		/// The keys are internal here, while Unity's AnimationCurve exposes them through its public
		/// keys property.
		/// </summary>
		internal List<Keyframe> m_Keys = new List<Keyframe>();

		/// <summary>
		/// Internal in this stub, while both of Unity's AnimationCurve constructors are public.
		/// </summary>
		internal AnimationCurve()
		{
		}

		internal AnimationCurve(params Keyframe[] keys)
		{
			m_Keys.AddRange(keys);
			m_Keys.Sort((a, b) => a.m_Time.CompareTo(b.m_Time));
		}

		// The index of the new key, or -1 when a key already stands at that time.
		public int AddKey(Keyframe key)
		{
			int index = 0;
			while (index < m_Keys.Count && m_Keys[index].m_Time < key.m_Time)
				index++;
			if (index < m_Keys.Count && m_Keys[index].m_Time == key.m_Time)
				return -1;
			m_Keys.Insert(index, key);
			return index;
		}

		// Replaces the key at index and returns where it lands in time order.
		public int MoveKey(int index, Keyframe key)
		{
			if (index < 0 || index >= m_Keys.Count)
				throw new ArgumentOutOfRangeException("index");
			m_Keys.RemoveAt(index);
			int result = AddKey(key);
			if (result < 0)
			{
				m_Keys.Insert(index, key);
				return index;
			}
			return result;
		}

		/// <summary>
		/// Internal here, while Unity's AnimationCurve.Evaluate is public.
		/// </summary>
		internal float Evaluate(float time)
		{
			if (m_Keys.Count == 0)
				return 0f;
			if (m_Keys.Count == 1 || time <= m_Keys[0].m_Time)
				return m_Keys[0].m_Value;
			Keyframe last = m_Keys[m_Keys.Count - 1];
			if (time >= last.m_Time)
				return last.m_Value;
			int i = 1;
			while (m_Keys[i].m_Time < time)
				i++;
			Keyframe k0 = m_Keys[i - 1];
			Keyframe k1 = m_Keys[i];
			float dt = k1.m_Time - k0.m_Time;
			float t = (time - k0.m_Time) / dt;
			float t2 = t * t;
			float t3 = t2 * t;
			float m0 = k0.m_OutTangent * dt;
			float m1 = k1.m_InTangent * dt;
			return (2f * t3 - 3f * t2 + 1f) * k0.m_Value + (t3 - 2f * t2 + t) * m0 + (-2f * t3 + 3f * t2) * k1.m_Value + (t3 - t2) * m1;
		}
	}
}
