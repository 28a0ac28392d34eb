// Stand-in for Unity 4.x's built-in components: Renderer, SpriteRenderer, AudioSource,
// AudioListener, AudioLowPassFilter, Camera, Collider, BoxCollider, Collider2D, BoxCollider2D,
// CircleCollider2D, EdgeCollider2D and Rigidbody2D. What the engine draws or plays is a plain holder
// (a sprite renderer keeps its sprite and colour, an audio source its clip, volume and playing
// state); a camera maps screen and world points as NGUI's orthographic UI camera (one world unit per
// half screen height); a 2D body moves by its velocity under Unity's default gravity in the fixed
// step (no collisions are computed).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_Enabled = true;
		Material m_Material;
		int m_SortingOrder;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
		public Material material { get { return m_Material; } set { m_Material = value; } }
		public int sortingOrder { get { return m_SortingOrder; } set { m_SortingOrder = value; } }
	}

	public sealed class SpriteRenderer : Renderer
	{
		Sprite m_Sprite;
		Color m_Color = Color.white;

		public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }
		public Color color { get { return m_Color; } set { m_Color = value; } }
	}

	public sealed class AudioSource : Behaviour
	{
		AudioClip m_Clip;
		float m_Volume = 1f;
		bool m_Loop;
		bool m_Playing;
		bool m_BypassListenerEffects;

		public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
		public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
		public bool loop { get { return m_Loop; } set { m_Loop = value; } }
		public bool isPlaying { get { return m_Playing; } }
		public bool bypassListenerEffects { get { return m_BypassListenerEffects; } set { m_BypassListenerEffects = value; } }

		public void Play() { m_Playing = m_Clip != null; }
		public void Pause() { m_Playing = false; }
		public void Stop() { m_Playing = false; }
		/// <summary>
		/// Plays nothing in this stub and leaves isPlaying unchanged, unlike Unity, which plays the
		/// clip once over whatever the source is playing.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
	}

	public sealed class AudioListener : Behaviour
	{
	}

	public sealed class AudioLowPassFilter : Behaviour
	{
		float m_CutoffFrequency = 5000f;
		float m_LowpassResonaceQ = 1f;

		public float cutoffFrequency { get { return m_CutoffFrequency; } set { m_CutoffFrequency = value; } }
		public float lowpassResonaceQ { get { return m_LowpassResonaceQ; } set { m_LowpassResonaceQ = value; } }
	}

	public sealed class Camera : Behaviour
	{
		Color m_BackgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);

		public Color backgroundColor { get { return m_BackgroundColor; } set { m_BackgroundColor = value; } }

		/// <summary>
		/// Ignores the camera's projection settings, unlike Unity: a camera-space point is placed
		/// half the screen height per unit from the screen centre, so (1, 0) gives x = 1 × 640 +
		/// 360 = 1000.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.InverseTransformPoint(position);
			float k = Screen.height / 2f;
			return new Vector3(p.x * k + Screen.width / 2f, p.y * k + Screen.height / 2f, p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float k = 2f / Screen.height;
			return transform.TransformPoint(new Vector3((position.x - Screen.width / 2f) * k, (position.y - Screen.height / 2f) * k, position.z));
		}
	}

	public class Collider : Component
	{
		bool m_Enabled = true;

		public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
	}

	public sealed class BoxCollider : Collider
	{
		Vector3 m_Center;
		Vector3 m_Size = Vector3.one;

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 size { get { return m_Size; } set { m_Size = value; } }
	}

	public class Collider2D : Behaviour
	{
		PhysicsMaterial2D m_SharedMaterial;

		public PhysicsMaterial2D sharedMaterial { get { return m_SharedMaterial; } set { m_SharedMaterial = value; } }
	}

	public sealed class BoxCollider2D : Collider2D
	{
		Vector2 m_Center;
		Vector2 m_Size = Vector2.one;

		public Vector2 center { get { return m_Center; } set { m_Center = value; } }
		public Vector2 size { get { return m_Size; } set { m_Size = value; } }
	}

	public sealed class CircleCollider2D : Collider2D
	{
		float m_Radius = 0.5f;

		public float radius { get { return m_Radius; } set { m_Radius = value; } }
	}

	public sealed class EdgeCollider2D : Collider2D
	{
		Vector2[] m_Points = new Vector2[] { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };

		public int pointCount { get { return m_Points.Length; } }
		public Vector2[] points { get { return (Vector2[])m_Points.Clone(); } set { m_Points = (Vector2[])value.Clone(); } }
	}

	public enum ForceMode2D
	{
		Force = 0,
		Impulse = 1
	}

	public sealed class Rigidbody2D : Component
	{
		static readonly List<Rigidbody2D> s_Bodies = new List<Rigidbody2D>();
		static readonly Vector2 s_Gravity = new Vector2(0f, -9.81f);

		Vector2 m_Velocity;
		bool m_IsKinematic;

		public Rigidbody2D()
		{
			s_Bodies.Add(this);
		}

		// The body's position is its transform's position in the world.
		public Vector2 position
		{
			get { return transform.WorldPosition(); }
			set
			{
				Transform t = transform;
				t.SetWorld(new Vector3(value.x, value.y, t.WorldPosition().z), t.WorldRotation(), t.LossyScale());
			}
		}

		public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
		public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }

		// Mass 1: an impulse changes the velocity by the force; a force acts over one fixed step.
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			if (m_IsKinematic)
				return;
			m_Velocity = m_Velocity + (mode == ForceMode2D.Impulse ? force : force * Time.fixedDeltaTime);
		}

		public void MovePosition(Vector2 position)
		{
			this.position = position;
		}

		public bool IsSleeping()
		{
			return m_IsKinematic || m_Velocity.sqrMagnitude < 0.0001f;
		}

		/// <summary>
		/// Each non-kinematic body on an active object moves by velocity and fixed gravity only,
		/// unlike Unity, which also applies mass, drag, gravity scale and collisions; destroyed
		/// bodies are first dropped from the list.
		/// </summary>
		internal static void Simulate(float dt)
		{
			s_Bodies.RemoveAll(b => b.m_Destroyed);
			foreach (Rigidbody2D b in s_Bodies.ToArray())
			{
				if (b.m_IsKinematic || !b.gameObject.activeInHierarchy)
					continue;
				b.m_Velocity = b.m_Velocity + s_Gravity * dt;
				b.position = b.position + b.m_Velocity * dt;
			}
		}

		internal static void Reset()
		{
			s_Bodies.Clear();
		}
	}
}
