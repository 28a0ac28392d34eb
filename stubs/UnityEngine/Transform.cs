// Stand-in for UnityEngine.Transform (Unity 4.x): the parent/child hierarchy and the local position,
// rotation and scale, with TransformPoint / InverseTransformPoint through the parent chain.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Each transform stores local position, rotation and scale, and builds world values by walking
	/// the parent chain. Changing the parent keeps the world pose through SetWorld and reports any
	/// change of activeInHierarchy to PlayerLoop.
	/// </summary>
	public class Transform : Component
	{
		[NonSerialized] internal Transform m_Parent;
		[NonSerialized] internal readonly List<Transform> m_Children = new List<Transform>();
		[NonSerialized] internal Vector3 m_LocalPosition = Vector3.zero;
		[NonSerialized] internal Quaternion m_LocalRotation = Quaternion.identity;
		[NonSerialized] internal Vector3 m_LocalScale = Vector3.one;

		protected Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; hasChanged = true; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; hasChanged = true; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; hasChanged = true; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public bool hasChanged { get; set; }

		// Like Unity, a new parent keeps the object where it stands in the world.
		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				if (ReferenceEquals(value, m_Parent))
					return;
				for (Transform t = value; (object)t != null; t = t.m_Parent)
					if (ReferenceEquals(t, this))
						return;
				Vector3 pos = WorldPosition();
				Quaternion rot = WorldRotation();
				Vector3 scale = LossyScale();
				bool was = gameObject.activeInHierarchy;
				if ((object)m_Parent != null)
					m_Parent.m_Children.Remove(this);
				m_Parent = value;
				if ((object)value != null)
					value.m_Children.Add(this);
				SetWorld(pos, rot, scale);
				PlayerLoop.ActivationChanged(gameObject, was, gameObject.activeInHierarchy);
			}
		}

		internal Transform root
		{
			get
			{
				Transform t = this;
				while ((object)t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}

		public int childCount { get { return m_Children.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= m_Children.Count)
				throw new ArgumentOutOfRangeException("index", "Transform child out of bounds");
			return m_Children[index];
		}

		// A direct child by name, or a path of names separated by '/'.
		public Transform FindChild(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform found = null;
				foreach (Transform child in t.m_Children)
				{
					if (child.gameObject.name == part)
					{
						found = child;
						break;
					}
				}
				if ((object)found == null)
					return null;
				t = found;
			}
			return t;
		}

		public Vector3 TransformPoint(Vector3 position)
		{
			for (Transform t = this; (object)t != null; t = t.m_Parent)
				position = t.m_LocalRotation * Vector3.Scale(t.m_LocalScale, position) + t.m_LocalPosition;
			return position;
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			if ((object)m_Parent != null)
				position = m_Parent.InverseTransformPoint(position);
			Vector3 p = Quaternion.Inverse(m_LocalRotation) * (position - m_LocalPosition);
			return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = m_LocalRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		internal Vector3 WorldPosition()
		{
			return (object)m_Parent != null ? m_Parent.TransformPoint(m_LocalPosition) : m_LocalPosition;
		}

		internal Quaternion WorldRotation()
		{
			return (object)m_Parent != null ? m_Parent.WorldRotation() * m_LocalRotation : m_LocalRotation;
		}

		/// <summary>
		/// The parent and local scales are multiplied axis by axis, with no account of rotation.
		/// Unity's lossyScale is taken from the world matrix instead, so the two differ when a
		/// rotated child sits under a non-uniformly scaled parent.
		/// </summary>
		internal Vector3 LossyScale()
		{
			return (object)m_Parent != null ? Vector3.Scale(m_Parent.LossyScale(), m_LocalScale) : m_LocalScale;
		}

		internal void SetWorld(Vector3 position, Quaternion rotation, Vector3 scale)
		{
			if ((object)m_Parent == null)
			{
				m_LocalPosition = position;
				m_LocalRotation = rotation;
				m_LocalScale = scale;
			}
			else
			{
				m_LocalPosition = m_Parent.InverseTransformPoint(position);
				m_LocalRotation = Quaternion.Inverse(m_Parent.WorldRotation()) * rotation;
				Vector3 ps = m_Parent.LossyScale();
				m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			hasChanged = true;
		}

		static float Div(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}
	}
}
