using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Tests.Support
{
    /// <summary>
    /// Makes a component as its bundle-loaded scene would: with blank widgets. Each widget field the
    /// scene wires (public or [SerializeField]) that is still unset gets a new blank one under the
    /// component's object: a GameObject, an engine or NGUI component, a [Serializable] group of them,
    /// an empty array; the component's own fields (and groups) also get the client's components they
    /// name (LMHMessageBox, a screen...), blank in turn. `wire` sets what the scene gives beyond that.
    /// The object is activated last, so Awake finds everything wired.
    /// </summary>
    public static class Scene
    {
        public static T Make<T>(Action<T> wire = null) where T : Component
        {
            GameObject go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            T component = go.AddComponent<T>();
            Fill(component, go.transform, true);
            wire?.Invoke(component);
            go.SetActive(true);
            return component;
        }

        /// <summary>A blank GameObject under `parent` holding a T (its widgets blank too).</summary>
        public static T Child<T>(Transform parent, string name) where T : Component
        {
            return (T)Child(typeof(T), parent, name);
        }

        public static Component Child(Type type, Transform parent, string name)
        {
            return (Component)Blank(type, parent, name, true);
        }

        /// <summary>The fields of the target that its scene wires (public or [SerializeField]) and that are still unset.</summary>
        public static IEnumerable<FieldInfo> Unset(object target)
        {
            for (Type type = target.GetType(); type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && (object)field.GetValue(target) == null)
                        yield return field;
        }

        static void Fill(object target, Transform parent, bool bClientComponents)
        {
            foreach (FieldInfo field in Unset(target))
            {
                object value = Blank(field.FieldType, parent, field.Name, bClientComponents);
                if (value != null)
                    field.SetValue(target, value);
            }
        }

        static object Blank(Type type, Transform parent, string name, bool bClientComponents)
        {
            if (type == typeof(GameObject) || type == typeof(Transform) || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract))
            {
                if (type.Assembly != typeof(GameObject).Assembly && !bClientComponents)
                    return null;
                GameObject go = new GameObject(name);
                go.transform.parent = parent;
                if (type == typeof(GameObject))
                    return go;
                if (type == typeof(Transform))
                    return go.transform;
                Component component = go.AddComponent(type);
                Fill(component, go.transform, false);
                return component;
            }
            if (type.IsArray && (typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()) || IsGroup(type.GetElementType())))
                return Array.CreateInstance(type.GetElementType(), 0);
            if (IsGroup(type))
            {
                object group = Activator.CreateInstance(type);
                Fill(group, parent, bClientComponents);
                return group;
            }
            return null;
        }

        static bool IsGroup(Type type)
        {
            return type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(UnityEngine.Object).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null;
        }
    }
}
