// Stand-in for UnityEngine.JsonUtility (Unity engine): JSON for plain [Serializable] classes by Unity's rules (public
// fields and [SerializeField] private ones, nested [Serializable] classes, arrays and List<T>, enums as numbers; no
// properties, no dictionaries; fields missing from the text keep their defaults).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>Converts plain objects to JSON text and back, with the fields Unity would serialize.</summary>
    public static class JsonUtility
    {
        private const int MaxDepth = 10;

        public static string ToJson(object obj)
        {
            return ToJson(obj, false);
        }

        /// <summary>The object's serialized fields as JSON; "" for null, "{}" for a value that is not an object.</summary>
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
            {
                return string.Empty;
            }
            var type = obj.GetType();
            if (type.IsPrimitive || type.IsEnum || obj is string || type.IsArray || IsList(type))
            {
                return "{}";
            }
            var options = new JsonWriterOptions
            {
                Indented = prettyPrint,
                IndentSize = 4,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
                SkipValidation = true
            };
            using (var stream = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(stream, options))
                {
                    WriteObject(writer, obj, type, 0);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public static T FromJson<T>(string json)
        {
            return (T)FromJson(json, typeof(T));
        }

        /// <summary>A new object of the type with the fields found in the JSON; null for an empty text.</summary>
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            if (type.IsAbstract || typeof(Object).IsAssignableFrom(type))
            {
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            }
            JsonDocument document;
            try
            {
                document = JsonDocument.Parse(json);
            }
            catch (JsonException e)
            {
                throw new ArgumentException("JSON parse error: " + e.Message);
            }
            using (document)
            {
                if (document.RootElement.ValueKind != JsonValueKind.Object)
                {
                    throw new ArgumentException("JSON must represent an object type.");
                }
                var result = CreateInstance(type);
                ReadObject(document.RootElement, result, type);
                return result;
            }
        }

        #region Fields

        /// <summary>The fields Unity serializes, base class fields first.</summary>
        private static List<FieldInfo> SerializedFields(Type type)
        {
            var chain = new List<Type>();
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
            {
                chain.Insert(0, t);
            }
            var fields = new List<FieldInfo>();
            foreach (var t in chain)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // The '<' test drops compiler-named fields, so an auto-property marked [field:
                    // SerializeField], which Unity writes under its backing field name, is left
                    // out here.
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false) || field.Name.IndexOf('<') >= 0)
                    {
                        continue;
                    }
                    if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
                    {
                        continue;
                    }
                    if (IsSupported(field.FieldType, true))
                    {
                        fields.Add(field);
                    }
                }
            }
            return fields;
        }

        private static bool IsSupported(Type type, bool allowCollection)
        {
            if (IsScalar(type))
            {
                return true;
            }
            if (allowCollection && (type.IsArray && type.GetArrayRank() == 1 || IsList(type)))
            {
                return IsSupported(ElementType(type), false);
            }
            return IsSerializableClass(type);
        }

        private static bool IsScalar(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string);
        }

        private static bool IsSerializableClass(Type type)
        {
            // Unity also serializes fields of a closed generic [Serializable] type; this test
            // leaves such fields out of both writing and reading.
            return (type.IsClass || type.IsValueType) && !type.IsAbstract && !type.IsGenericType
                && type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(type) && !typeof(Delegate).IsAssignableFrom(type);
        }

        private static bool IsList(Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        }

        private static Type ElementType(Type type)
        {
            return type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
        }

        private static object CreateInstance(Type type)
        {
            if (type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                return Activator.CreateInstance(type, true);
            }
            return RuntimeHelpers.GetUninitializedObject(type);
        }

        #endregion

        #region Writing

        private static void WriteObject(Utf8JsonWriter writer, object obj, Type type, int depth)
        {
            writer.WriteStartObject();
            foreach (var field in SerializedFields(type))
            {
                if (depth >= MaxDepth && !IsScalar(field.FieldType))
                {
                    continue;
                }
                writer.WritePropertyName(field.Name);
                WriteValue(writer, field.GetValue(obj), field.FieldType, depth + 1);
            }
            writer.WriteEndObject();
        }

        private static void WriteValue(Utf8JsonWriter writer, object value, Type type, int depth)
        {
            if (type == typeof(string))
            {
                writer.WriteStringValue((string)value ?? string.Empty);
            }
            else if (type == typeof(bool))
            {
                writer.WriteBooleanValue((bool)value);
            }
            else if (type == typeof(float) || type == typeof(double))
            {
                writer.WriteRawValue(FormatReal(Convert.ToDouble(value, CultureInfo.InvariantCulture), type == typeof(float)), true);
            }
            else if (type.IsEnum || type.IsPrimitive)
            {
                writer.WriteRawValue(Convert.ToDecimal(Convert.ChangeType(value, type.IsEnum ? Enum.GetUnderlyingType(type) : type, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture), true);
            }
            else if (type.IsArray || IsList(type))
            {
                var elementType = ElementType(type);
                writer.WriteStartArray();
                if (value != null)
                {
                    foreach (var item in (IEnumerable)value)
                    {
                        WriteValue(writer, item, elementType, depth);
                    }
                }
                writer.WriteEndArray();
            }
            else
            {
                WriteObject(writer, value ?? CreateInstance(type), type, depth);
            }
        }

        /// <summary>The shortest text that reads back to the same value, always with a decimal point, as Unity writes.</summary>
        private static string FormatReal(double value, bool single)
        {
            var text = single ? ((float)value).ToString("R", CultureInfo.InvariantCulture) : value.ToString("R", CultureInfo.InvariantCulture);
            if (text.IndexOf('.') < 0 && text.IndexOf('E') < 0 && !double.IsNaN(value) && !double.IsInfinity(value))
            {
                text += ".0";
            }
            return text;
        }

        #endregion

        #region Reading

        private static void ReadObject(JsonElement element, object target, Type type)
        {
            foreach (var field in SerializedFields(type))
            {
                if (element.TryGetProperty(field.Name, out var value) && TryRead(value, field.FieldType, field.GetValue(target), out var result))
                {
                    field.SetValue(target, result);
                }
            }
        }

        /// <summary>Reads a value of the type; false when the JSON value does not fit (the field keeps its value).</summary>
        private static bool TryRead(JsonElement element, Type type, object current, out object result)
        {
            result = null;
            if (type == typeof(string))
            {
                switch (element.ValueKind)
                {
                    case JsonValueKind.String:
                        result = element.GetString();
                        return true;
                    case JsonValueKind.Number:
                    case JsonValueKind.True:
                    case JsonValueKind.False:
                        result = element.GetRawText();
                        return true;
                    default:
                        return false;
                }
            }
            if (type == typeof(bool))
            {
                if (element.ValueKind == JsonValueKind.True || element.ValueKind == JsonValueKind.False)
                {
                    result = element.GetBoolean();
                    return true;
                }
                return false;
            }
            if (type.IsPrimitive || type.IsEnum)
            {
                var text = element.ValueKind == JsonValueKind.Number ? element.GetRawText() : element.ValueKind == JsonValueKind.String ? element.GetString() : null;
                if (text == null || !double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                {
                    return false;
                }
                if (type.IsEnum)
                {
                    result = Enum.ToObject(type, (long)number);
                }
                else if (type == typeof(float) || type == typeof(double))
                {
                    result = Convert.ChangeType(number, type, CultureInfo.InvariantCulture);
                }
                else if (type == typeof(long) && long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole))
                {
                    result = whole;
                }
                else if (type == typeof(ulong) && ulong.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var unsigned))
                {
                    result = unsigned;
                }
                else
                {
                    result = Convert.ChangeType(Math.Truncate(number), type, CultureInfo.InvariantCulture);
                }
                return true;
            }
            if (type.IsArray || IsList(type))
            {
                if (element.ValueKind != JsonValueKind.Array)
                {
                    return false;
                }
                var elementType = ElementType(type);
                var items = new List<object>();
                foreach (var item in element.EnumerateArray())
                {
                    items.Add(TryRead(item, elementType, null, out var read) ? read : DefaultOf(elementType));
                }
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(elementType, items.Count);
                    for (var i = 0; i < items.Count; i++)
                    {
                        array.SetValue(items[i], i);
                    }
                    result = array;
                }
                else
                {
                    var list = (IList)Activator.CreateInstance(type);
                    foreach (var item in items)
                    {
                        list.Add(item);
                    }
                    result = list;
                }
                return true;
            }
            if (element.ValueKind != JsonValueKind.Object)
            {
                return false;
            }
            result = current ?? CreateInstance(type);
            ReadObject(element, result, type);
            return true;
        }

        private static object DefaultOf(Type type)
        {
            if (type.IsValueType)
            {
                return Activator.CreateInstance(type);
            }
            return IsSerializableClass(type) ? CreateInstance(type) : null;
        }

        #endregion
    }
}
