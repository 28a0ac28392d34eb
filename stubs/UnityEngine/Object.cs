// Stand-in for UnityEngine.Object (Unity 4.x): the base of every engine object and asset, with
// Unity's equality with null for destroyed objects, Instantiate (a copy of a GameObject hierarchy
// and its components), Destroy / DestroyImmediate / DestroyObject, DontDestroyOnLoad and
// FindObjectOfType(s).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Equality, the bool conversion and == treat a destroyed object as null. Instantiate copies a
	/// GameObject hierarchy through Cloner, which first maps each original GameObject and live
	/// component to a new copy, then copies fields with references remapped through that map, and
	/// finally activates the copy so Awake and OnEnable run during the Instantiate call. Destroy,
	/// DestroyImmediate and the Find methods are forwarded to PlayerLoop's registry.
	/// </summary>
	public class Object
	{
		// True once the object is destroyed (or, for an asset, was never made): it then equals null.
		[NonSerialized] internal bool m_Destroyed;
		[NonSerialized] string m_Name = string.Empty;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() { return m_Name; }
		internal virtual void SetName(string value) { m_Name = value; }

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override bool Equals(object other)
		{
			Object obj = other as Object;
			if (obj == null && other != null && !(other is Object))
				return false;
			return CompareBaseObjects(this, obj);
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		static bool CompareBaseObjects(Object lhs, Object rhs)
		{
			bool lhsNull = (object)lhs == null || lhs.m_Destroyed;
			bool rhsNull = (object)rhs == null || rhs.m_Destroyed;
			if (lhsNull || rhsNull)
				return lhsNull && rhsNull && ((object)lhs == null || (object)rhs == null || ReferenceEquals(lhs, rhs));
			return ReferenceEquals(lhs, rhs);
		}

		public static implicit operator bool(Object exists)
		{
			return (object)exists != null && !exists.m_Destroyed;
		}

		public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
		public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }

		public static Object Instantiate(Object original)
		{
			if ((object)original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (go == null && comp != null)
				go = comp.gameObject;
			if (go != null)
			{
				Dictionary<Object, Object> map = Cloner.CloneHierarchy(go);
				if (comp != null)
					return map[comp];
				return map[go];
			}
			// An asset (texture, clip, material...): a copy of the object itself.
			Object copy = (Object)original.MemberwiseClone();
			copy.m_Destroyed = false;
			copy.m_Name = original.m_Name + "(Clone)";
			return copy;
		}

		public static void Destroy(Object obj)
		{
			PlayerLoop.QueueDestroy(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			PlayerLoop.DestroyNow(obj);
		}

		public static void DestroyObject(Object obj)
		{
			PlayerLoop.QueueDestroy(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component)
				go = ((Component)target).gameObject;
			if ((object)go != null)
				go.transform.root.gameObject.m_DontDestroyOnLoad = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (Object o in PlayerLoop.FindObjects(typeof(T)))
				return (T)o;
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in PlayerLoop.FindObjects(typeof(T)))
				list.Add((T)o);
			return list.ToArray();
		}
	}

	// Instantiate's copy: a new GameObject for each one in the hierarchy and a new component for each
	// component, whose fields are copied the way Unity's serializer copies them (public fields and
	// [SerializeField] ones of serializable types; the stand-in's own components copy all their
	// fields); references to objects inside the copied hierarchy point at their copies.
	internal static class Cloner
	{
		const int MaxDepth = 7;

		internal static Dictionary<Object, Object> CloneHierarchy(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CreateCopies(original, map, pairs);
			root.name = original.name + "(Clone)";

			// The copy starts at the scene root where the original stands in the world.
			Transform src = original.transform;
			root.transform.SetWorld(src.WorldPosition(), src.WorldRotation(), src.LossyScale());

			foreach (KeyValuePair<Component, Component> pair in pairs)
				CopyFields(pair.Key, pair.Value, map);

			if (root.activeInHierarchy)
				PlayerLoop.Activate(root);
			return map;
		}

		static GameObject CreateCopies(GameObject original, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject copy = new GameObject(original.name);
			copy.m_ActiveSelf = original.m_ActiveSelf;
			map[original] = copy;
			foreach (Component c in original.m_Components)
			{
				if (c.m_Destroyed)
					continue;
				Component cc = c is Transform ? copy.transform : copy.AddComponentInternal(c.GetType());
				map[c] = cc;
				pairs.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			Transform ot = original.transform;
			Transform ct = copy.transform;
			ct.m_LocalPosition = ot.m_LocalPosition;
			ct.m_LocalRotation = ot.m_LocalRotation;
			ct.m_LocalScale = ot.m_LocalScale;
			foreach (Transform child in ot.m_Children.ToArray())
			{
				GameObject childCopy = CreateCopies(child.gameObject, map, pairs);
				childCopy.transform.m_Parent = ct;
				ct.m_Children.Add(childCopy.transform);
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Transform)
				return;
			Behaviour b = from as Behaviour;
			if (b != null)
				((Behaviour)to).m_Enabled = b.m_Enabled;
			for (Type t = from.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
			{
				bool standIn = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsSerialized(f, standIn))
						continue;
					f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map, standIn, 0));
				}
			}
		}

		static bool IsEngineBase(Type t)
		{
			return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object);
		}

		static bool IsSerialized(FieldInfo f, bool standIn)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
				return false;
			if (standIn)
				return true;
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false))
				return false;
			return IsSerializable(f.FieldType, true);
		}

		static bool IsSerializable(Type t, bool allowContainer)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string))
				return true;
			if (typeof(Object).IsAssignableFrom(t))
				return true;
			if (t.IsArray)
				return allowContainer && t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), false);
			if (t.IsGenericType)
				return allowContainer && t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(t.GetGenericArguments()[0], false);
			if (t.Assembly == typeof(Object).Assembly)
				return t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false);
			if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface)
				return false;
			if (t.Assembly == typeof(object).Assembly || (t.Namespace != null && t.Namespace.StartsWith("System")))
				return false;
			return t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CopyValue(object value, Type type, Dictionary<Object, Object> map, bool standIn, int depth)
		{
			Object obj = value as Object;
			if ((object)obj != null)
			{
				Object mapped;
				return map.TryGetValue(obj, out mapped) ? mapped : obj;
			}
			if (type.IsArray)
			{
				Array src = value as Array;
				if (src == null)
					return standIn ? null : Array.CreateInstance(type.GetElementType(), 0);
				Array dst = Array.CreateInstance(type.GetElementType(), src.Length);
				for (int i = 0; i < src.Length; i++)
					dst.SetValue(CopyValue(src.GetValue(i), type.GetElementType(), map, standIn, depth), i);
				return dst;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = value as IList;
				if (src == null && standIn)
					return null;
				IList dst = (IList)Activator.CreateInstance(type);
				Type elem = type.GetGenericArguments()[0];
				if (src != null)
					foreach (object item in src)
						dst.Add(CopyValue(item, elem, map, standIn, depth));
				return dst;
			}
			if (type.IsClass && type != typeof(string) && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type) && IsSerializable(type, false))
			{
				// A [Serializable] class is copied field by field, as Unity's serializer does.
				if (depth >= MaxDepth || (value == null && standIn))
					return value;
				Type concrete = value != null ? value.GetType() : type;
				object dst;
				try { dst = Activator.CreateInstance(concrete, true); }
				catch (MissingMethodException) { dst = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(concrete); }
				if (value != null)
				{
					for (Type t = concrete; t != null && t != typeof(object); t = t.BaseType)
					{
						bool fieldsStandIn = t.Assembly == typeof(Object).Assembly;
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							if (!IsSerialized(f, fieldsStandIn))
								continue;
							f.SetValue(dst, CopyValue(f.GetValue(value), f.FieldType, map, fieldsStandIn, depth + 1));
						}
					}
				}
				return dst;
			}
			return value;
		}
	}
}
