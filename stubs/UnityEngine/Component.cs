// Stand-in for UnityEngine.Component and UnityEngine.Behaviour (Unity 4.x): a component belongs to
// one GameObject and reaches its siblings through it; a Behaviour can be enabled and disabled.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		// The GameObject a component is being made for, so that its constructor already sees it.
		[ThreadStatic] internal static GameObject s_Constructing;

		[NonSerialized] internal GameObject m_GameObject;

		public Component()
		{
			m_GameObject = s_Constructing;
		}

		internal override string GetName() { return (object)m_GameObject != null ? m_GameObject.name : base.GetName(); }
		internal override void SetName(string value) { if ((object)m_GameObject != null) m_GameObject.name = value; else base.SetName(value); }

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject.transform; } }

		public Collider collider { get { return m_GameObject.GetComponent<Collider>(); } }

		public Rigidbody2D rigidbody2D { get { return m_GameObject.GetComponent<Rigidbody2D>(); } }

		public Collider2D collider2D { get { return m_GameObject.GetComponent<Collider2D>(); } }

		public T GetComponent<T>()
		{
			return m_GameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return m_GameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return m_GameObject.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return m_GameObject.GetComponentsInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		[NonSerialized] internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if ((object)mb != null)
					PlayerLoop.EnabledChanged(mb);
			}
		}
	}
}
