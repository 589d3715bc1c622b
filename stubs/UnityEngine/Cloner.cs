// The stand-in engine's Instantiate (not a Unity type): clones a hierarchy as Unity does. Each
// component is created anew (its field initialisers run), then its serialized fields are copied,
// with references inside the cloned hierarchy pointed at the clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        static readonly Dictionary<Type, List<FieldInfo>> serialized = new Dictionary<Type, List<FieldInfo>>();

        public static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation, bool worldPositionStays)
        {
            if (!original)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // A shallow copy: the clone shares every reference field with the original and
                // keeps its name. Unity's Instantiate instead copies the serialized data into a
                // new object and appends (Clone) to its name.
                Object copy = (Object)original.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject root = null;
            Engine.Build(() =>
            {
                root = CloneObjects(source, map);
                root.name = source.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
                    if (pair.Key is Component c)
                        CopyFields(c, (Component)pair.Value, map);
                Transform t = root.transform;
                if (parent != null)
                    t.SetParent(parent, false);
                if (position.HasValue)
                {
                    t.position = position.Value;
                    t.rotation = rotation.Value;
                }
                else if (parent != null && worldPositionStays)
                {
                    t.position = source.transform.position;
                    t.rotation = source.transform.rotation;
                }
                QueueAwake(root);
            });
            return map[original];
        }

        static void QueueAwake(GameObject go)
        {
            foreach (Component c in go.components)
                Engine.Awaken(c);
            foreach (Transform child in go.transform.children)
                QueueAwake(child.gameObject);
        }

        static GameObject CloneObjects(GameObject source, Dictionary<Object, Object> map)
        {
            var go = new GameObject(source.name);
            go.tag = source.tag;
            go.layer = source.layer;
            if (!source.activeSelf)
                go.SetActive(false);
            map[source] = go;
            foreach (Component c in source.components)
            {
                if (!c)
                    continue;
                Component copy;
                if (c is Transform)
                {
                    if (c is RectTransform && !(go.transform is RectTransform))
                        go.AddComponentInternal(typeof(RectTransform), false);
                    copy = go.transform;
                }
                else
                {
                    copy = go.AddComponentInternal(c.GetType(), false);
                }
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CloneObjects(child.gameObject, map);
                childCopy.transform.SetParent(go.transform, false);
            }
            return go;
        }

        static List<FieldInfo> SerializedFields(Type type)
        {
            if (serialized.TryGetValue(type, out List<FieldInfo> list))
                return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized)
                        continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
                        continue;
                    if (!IsSerializable(f.FieldType))
                        continue;
                    list.Add(f);
                }
            }
            serialized[type] = list;
            return list;
        }

        static bool IsSerializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && IsSerializable(t.GetElementType());
            if (t.IsGenericType)
                return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializable(t.GetGenericArguments()[0]);
            // Delegate fields from the UnityEngine.Events namespace are copied here, with their
            // target moved to the clone. Unity does not serialize delegates, so its clone keeps
            // whatever its field initialiser gave.
            if (typeof(Delegate).IsAssignableFrom(t))
                return t.Namespace == "UnityEngine.Events";
            if (t.IsInterface || t.IsAbstract)
                return false;
            return t.IsValueType || t.IsSerializable;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform ft)
            {
                var tt = (Transform)to;
                tt.localPosition = ft.localPosition;
                tt.localRotation = ft.localRotation;
                tt.localScale = ft.localScale;
            }
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map, 0));
        }

        static object CopyValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            if (value is Object o)
                return o && map.TryGetValue(o, out Object mapped) ? mapped : value;
            if (value == null)
            {
                if (type == typeof(string) || typeof(Object).IsAssignableFrom(type) || depth > 7)
                    return null;
                if (type.IsArray)
                    return Array.CreateInstance(type.GetElementType(), 0);
                return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true) : null;
            }
            if (value is Delegate d)
                return d.Target is Object target && map.TryGetValue(target, out Object clone)
                    ? Delegate.CreateDelegate(d.GetType(), clone, d.Method) : d;
            Type actual = value.GetType();
            if (actual.IsPrimitive || actual.IsEnum || value is string)
                return value;
            if (value is Array array)
            {
                Type element = actual.GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), element, map, depth + 1), i);
                return copy;
            }
            if (value is IList list && actual.IsGenericType)
            {
                Type element = actual.GetGenericArguments()[0];
                var copy = (IList)Activator.CreateInstance(actual);
                foreach (object item in list)
                    copy.Add(CopyValue(item, element, map, depth + 1));
                return copy;
            }
            if (depth > 7)
                return actual.IsValueType ? value : null;
            object result = actual.IsValueType ? value
                : actual.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(actual, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(actual);
            foreach (FieldInfo f in SerializedFields(actual))
                f.SetValue(result, CopyValue(f.GetValue(value), f.FieldType, map, depth + 1));
            return result;
        }
    }
}
