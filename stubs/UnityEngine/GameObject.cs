// Stand-in for UnityEngine.GameObject (Unity 4.x): a named holder of components with a Transform,
// its own active flag, AddComponent (Awake at once when active), GetComponent(s)(InChildren),
// SetActive, Find and SendMessage by method name.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal bool m_ActiveSelf = true;
		internal bool m_DontDestroyOnLoad;
		readonly Transform m_Transform;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			m_Transform = (Transform)AddComponentInternal(typeof(Transform));
			PlayerLoop.Register(this);
		}

		public Transform transform { get { return m_Transform; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
					if (!t.gameObject.m_ActiveSelf)
						return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
				return;
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			PlayerLoop.ActivationChanged(this, was, activeInHierarchy);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		internal Component AddComponentInternal(Type componentType)
		{
			Component c;
			GameObject previous = Component.s_Constructing;
			Component.s_Constructing = this;
			try
			{
				c = (Component)Activator.CreateInstance(componentType, true);
			}
			finally
			{
				Component.s_Constructing = previous;
			}
			c.m_GameObject = this;
			m_Components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null)
				PlayerLoop.Register(mb);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (req.m_Type0 != null && GetComponent(req.m_Type0) == null)
					AddComponent(req.m_Type0);
			Component c = AddComponentInternal(componentType);
			MonoBehaviour mb = c as MonoBehaviour;
			if ((object)mb != null && activeInHierarchy)
				PlayerLoop.Awaken(mb);
			return c;
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && c is T)
					return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && (c.GetType().Name == type || c.GetType().FullName == type))
					return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && c is T)
					list.Add((T)(object)c);
			return list.ToArray();
		}

		// Unity 4: only components on active GameObjects are found, self first, then depth first.
		public T GetComponentInChildren<T>()
		{
			List<T> list = new List<T>();
			CollectInChildren(this, list, false, true);
			return list.Count > 0 ? list[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			return GetComponentsInChildren<T>(false);
		}

		/// <summary>
		/// Internal in this stub, while Unity 4's GetComponentsInChildren&lt;T&gt;(bool
		/// includeInactive) is public.
		/// </summary>
		internal T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			CollectInChildren(this, list, includeInactive, false);
			return list.ToArray();
		}

		static bool CollectInChildren<T>(GameObject go, List<T> list, bool includeInactive, bool firstOnly)
		{
			if (!includeInactive && !go.activeInHierarchy)
				return false;
			foreach (Component c in go.m_Components)
			{
				if (!c.m_Destroyed && c is T)
				{
					list.Add((T)(object)c);
					if (firstOnly)
						return true;
				}
			}
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				if (CollectInChildren(child.gameObject, list, includeInactive, firstOnly) && firstOnly)
					return true;
			return false;
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			PlayerLoop.SendMessage(this, methodName, value, options);
		}

		public static GameObject Find(string name)
		{
			return PlayerLoop.FindGameObject(name);
		}
	}
}
