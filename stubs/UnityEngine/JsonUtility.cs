// Stand-in for the Unity engine's JsonUtility, with Unity's rules: public and [SerializeField]
// fields (no properties, no [NonSerialized], no Dictionary or Nullable), enums as numbers, absent
// keys keep the field's default, null for empty input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> Fields(Type type)
        {
            if (fieldCache.TryGetValue(type, out List<FieldInfo> list))
                return list;
            var chain = new List<Type>();
            for (Type t = type; t != null && t != typeof(object) && t != typeof(ValueType); t = t.BaseType)
                chain.Insert(0, t);
            list = new List<FieldInfo>();
            foreach (Type t in chain)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsNotSerialized && !f.IsInitOnly && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && Supported(f.FieldType, 0))
                        list.Add(f);
            fieldCache[type] = list;
            return list;
        }

        static bool Supported(Type t, int depth)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string))
                return true;
            // Fields holding UnityEngine.Object references are left out of both output and input;
            // Unity's JsonUtility writes them as instance IDs.
            if (typeof(Object).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || depth > 10)
                return false;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && Supported(t.GetElementType(), depth + 1);
            if (t.IsGenericType)
                return t.GetGenericTypeDefinition() == typeof(List<>) && Supported(t.GetGenericArguments()[0], depth + 1);
            return t.IsSerializable || t.Namespace == "UnityEngine";
        }

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
                return "";
            var sb = new StringBuilder();
            WriteObject(sb, obj, prettyPrint, 0);
            return sb.ToString();
        }

        static void Indent(StringBuilder sb, bool pretty, int level)
        {
            if (pretty)
                sb.Append('\n').Append(' ', level * 4);
        }

        static void WriteObject(StringBuilder sb, object obj, bool pretty, int level)
        {
            sb.Append('{');
            bool first = true;
            foreach (FieldInfo f in Fields(obj.GetType()))
            {
                if (!first)
                    sb.Append(',');
                first = false;
                Indent(sb, pretty, level + 1);
                sb.Append(JsonSerializer.Serialize(f.Name)).Append(pretty ? ": " : ":");
                WriteValue(sb, f.GetValue(obj), f.FieldType, pretty, level + 1);
            }
            if (!first)
                Indent(sb, pretty, level);
            sb.Append('}');
        }

        static void WriteValue(StringBuilder sb, object value, Type type, bool pretty, int level)
        {
            if (type == typeof(string))
                sb.Append(JsonSerializer.Serialize((string)value ?? ""));
            else if (type == typeof(bool))
                sb.Append((bool)value ? "true" : "false");
            else if (type.IsEnum)
                sb.Append(Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture));
            else if (type == typeof(float))
                sb.Append(((float)value).ToString("R", CultureInfo.InvariantCulture));
            else if (type == typeof(double))
                sb.Append(((double)value).ToString("R", CultureInfo.InvariantCulture));
            else if (type.IsPrimitive)
                sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (type.IsArray || type.IsGenericType)
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                sb.Append('[');
                bool first = true;
                if (value != null)
                    foreach (object item in (IEnumerable)value)
                    {
                        if (!first)
                            sb.Append(',');
                        first = false;
                        Indent(sb, pretty, level + 1);
                        WriteValue(sb, item, element, pretty, level + 1);
                    }
                if (!first)
                    Indent(sb, pretty, level);
                sb.Append(']');
            }
            else
            {
                WriteObject(sb, value ?? Create(type), pretty, level);
            }
        }

        static object Create(Type type)
        {
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            return type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : RuntimeHelpers.GetUninitializedObject(type);
        }

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;
            object obj = Create(type);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrWhiteSpace(json))
                return;
            using (JsonDocument doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true }))
            {
                if (doc.RootElement.ValueKind != JsonValueKind.Object)
                    throw new ArgumentException("JSON must represent an object type.");
                ReadObject(doc.RootElement, objectToOverwrite);
            }
        }

        static object ReadObject(JsonElement element, object target)
        {
            foreach (FieldInfo f in Fields(target.GetType()))
                if (element.TryGetProperty(f.Name, out JsonElement value) && TryRead(value, f.FieldType, out object result))
                    f.SetValue(target, result);
            return target;
        }

        static bool TryRead(JsonElement e, Type type, out object result)
        {
            result = null;
            switch (e.ValueKind)
            {
                case JsonValueKind.String:
                    if (type == typeof(string))
                        result = e.GetString();
                    else if (type == typeof(char) && e.GetString().Length == 1)
                        result = e.GetString()[0];
                    break;
                case JsonValueKind.True:
                case JsonValueKind.False:
                    if (type == typeof(bool))
                        result = e.GetBoolean();
                    break;
                case JsonValueKind.Number:
                    if (type.IsEnum)
                        result = Enum.ToObject(type, e.TryGetInt64(out long l) ? l : (long)e.GetDouble());
                    else if (type == typeof(float))
                        result = (float)e.GetDouble();
                    else if (type == typeof(double))
                        result = e.GetDouble();
                    else if (type.IsPrimitive && type != typeof(bool))
                        result = Convert.ChangeType(e.TryGetInt64(out long n) ? n : (long)e.GetDouble(), type, CultureInfo.InvariantCulture);
                    break;
                case JsonValueKind.Array:
                    if (type.IsArray || type.IsGenericType)
                    {
                        Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                        var items = new List<object>();
                        foreach (JsonElement item in e.EnumerateArray())
                            items.Add(TryRead(item, element, out object v) ? v : element.IsValueType ? Activator.CreateInstance(element) : null);
                        if (type.IsArray)
                        {
                            Array array = Array.CreateInstance(element, items.Count);
                            for (int i = 0; i < items.Count; i++)
                                array.SetValue(items[i], i);
                            result = array;
                        }
                        else
                        {
                            var list = (IList)Activator.CreateInstance(type);
                            foreach (object item in items)
                                list.Add(item);
                            result = list;
                        }
                    }
                    break;
                case JsonValueKind.Object:
                    if (!type.IsPrimitive && type != typeof(string) && !type.IsArray && !type.IsEnum)
                        result = ReadObject(e, Create(type));
                    break;
            }
            return result != null;
        }
    }
}
