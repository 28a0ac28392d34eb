using System;
using System.Reflection;
using UnityEngine;

namespace Tests.Support
{
    /// <summary>
    /// Makes a component as its bundle-loaded scene would: with blank widgets. Every widget field the
    /// scene wires (public or [SerializeField]: a GameObject, a component, a [Serializable] group of
    /// them) that is still unset gets a new blank one under the component's object, a few levels
    /// deep; `wire` sets what the scene gives beyond that. The object is activated last, so Awake
    /// finds everything wired.
    /// </summary>
    public static class Scene
    {
        public static T Make<T>(Action<T> wire = null) where T : Component
        {
            GameObject go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            T component = go.AddComponent<T>();
            Fill(component, go.transform, 3);
            wire?.Invoke(component);
            go.SetActive(true);
            return component;
        }

        /// <summary>A blank GameObject under `parent` holding a T (its widgets blank too).</summary>
        public static T Child<T>(Transform parent, string name) where T : Component
        {
            return (T)Blank(typeof(T), parent, name, 2);
        }

        static void Fill(object target, Transform parent, int depth)
        {
            for (Type type = target.GetType(); type != typeof(MonoBehaviour) && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && (object)field.GetValue(target) == null)
                    {
                        object value = Blank(field.FieldType, parent, field.Name, depth);
                        if (value != null)
                            field.SetValue(target, value);
                    }
                }
            }
        }

        static object Blank(Type type, Transform parent, string name, int depth)
        {
            if (depth <= 0)
                return null;
            if (type == typeof(GameObject) || type == typeof(Transform) || (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract))
            {
                GameObject go = new GameObject(name);
                go.transform.parent = parent;
                if (type == typeof(GameObject))
                    return go;
                if (type == typeof(Transform))
                    return go.transform;
                Component component = go.AddComponent(type);
                Fill(component, go.transform, depth - 1);
                return component;
            }
            if (type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && !type.IsArray && type != typeof(string) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                object group = Activator.CreateInstance(type);
                Fill(group, parent, depth - 1);
                return group;
            }
            return null;
        }
    }
}
