// Part of the Unity engine stand-in (not a Unity API): reads the plain layout files that replace Unity scenes
// and prefabs (format in the project's DESIGN.md): objects by indentation, components by simple type name,
// fields and properties set from text, `@Root/path` references inside the file, `$path` Resources assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Builds GameObjects from an indented text layout in two passes: ReadLines first creates every
    /// object and component and queues each member=value as a Setting, then applies all settings,
    /// so an @ reference may name an object declared further down the file.
    /// </summary>
    internal sealed class LayoutReader
    {
        /// <summary>
        /// Caches FindComponentType results by the name as written and is shared by all readers
        /// under a lock; a name matching nothing is cached as null, but an ambiguous name is not
        /// cached and is reported again on every lookup.
        /// </summary>
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        private readonly string m_File;
        private readonly bool m_Asset;
        private readonly List<GameObject> m_Roots = new List<GameObject>();
        private readonly List<GameObject> m_Created = new List<GameObject>();
        private readonly List<Setting> m_Settings = new List<Setting>();
        private Transform m_CurrentRoot;

        /// <summary>One "member=value" of a line, applied once all objects exist.</summary>
        private sealed class Setting
        {
            public object Target;
            public string Member;
            public string Value;
            public int Line;
        }

        private LayoutReader(string file, bool asset)
        {
            m_File = file;
            m_Asset = asset;
        }

        /// <summary>A prefab: its objects are assets (no lifecycle, outside any scene). The first root is returned.</summary>
        internal static GameObject LoadPrefab(string file)
        {
            LayoutReader reader = new LayoutReader(file, true);
            reader.Read();
            if (reader.m_Roots.Count > 1)
            {
                reader.Error(0, "a prefab layout has one root; using the first");
            }
            return reader.m_Roots.Count > 0 ? reader.m_Roots[0] : null;
        }

        /// <summary>The roots of a scene, built in the active scene without lifecycle calls yet.</summary>
        internal static List<GameObject> LoadScene(string file)
        {
            LayoutReader reader = new LayoutReader(file, false);
            reader.Read();
            return reader.m_Roots;
        }

        private void Error(int line, string message)
        {
            Debug.LogError("layout " + m_File + (line > 0 ? ":" + line : "") + ": " + message);
        }

        #region Reading

        private void Read()
        {
            try
            {
                ReadLines();
            }
            finally
            {
                // Clears the building flag on every object created so far, even when reading
                // throws partway through.
                foreach (GameObject go in m_Created)
                {
                    go.m_Building = false;
                }
            }
        }

        private void ReadLines()
        {
            string[] lines = File.ReadAllLines(m_File);
            List<GameObject> stack = new List<GameObject>();
            for (int i = 0; i < lines.Length; i++)
            {
                int lineNo = i + 1;
                string line = lines[i].TrimEnd('\r', ' ', '\t');
                string trimmed = line.TrimStart(' ');
                if (trimmed.Length == 0 || trimmed.StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                int indent = line.Length - trimmed.Length;
                // Each level is two spaces and may be at most one deeper than the open ancestors;
                // with two ancestors on the stack, an indent of 6 (level 3) is rejected and that
                // line skipped.
                if (indent % 2 != 0 || indent / 2 > stack.Count)
                {
                    Error(lineNo, "bad indentation (two spaces a level)");
                    continue;
                }
                int level = indent / 2;
                // Drops the ancestors at this level or deeper, so stack[level - 1] is the parent
                // and a new level-1 line replaces the previous level-1 object.
                stack.RemoveRange(level, stack.Count - level);
                bool inactive = trimmed.StartsWith("-", StringComparison.Ordinal);
                if (inactive)
                {
                    trimmed = trimmed.Substring(1);
                }
                string name = trimmed, components = "";
                // " : " separates the name from the component list; a trailing " :" with nothing
                // after it means the object gets no components.
                int colon = trimmed.IndexOf(" : ", StringComparison.Ordinal);
                if (colon >= 0)
                {
                    name = trimmed.Substring(0, colon);
                    components = trimmed.Substring(colon + 3);
                }
                else if (trimmed.EndsWith(" :", StringComparison.Ordinal))
                {
                    name = trimmed.Substring(0, trimmed.Length - 2);
                }
                GameObject go = MakeObject(name.Trim(), components, inactive, lineNo);
                if (level > 0)
                {
                    Transform parent = stack[level - 1].m_Transform;
                    go.m_Transform.m_Parent = parent;
                    parent.m_Children.Add(go.m_Transform);
                }
                else
                {
                    m_Roots.Add(go);
                }
                stack.Add(go);
            }
            foreach (Setting s in m_Settings)
            {
                Apply(s);
            }
        }

        private GameObject MakeObject(string name, string components, bool inactive, int line)
        {
            List<string> specs = Split(components, ',');
            bool rect = specs.Exists(s => TypeName(s) == "RectTransform");
            GameObject go = new GameObject(name, m_Asset, rect);
            go.m_Building = true;
            m_Created.Add(go);
            go.m_ActiveSelf = !inactive;
            List<Component> listed = new List<Component>();
            foreach (string spec in specs)
            {
                string typeName = TypeName(spec);
                if (typeName.Length == 0)
                {
                    continue;
                }
                object target;
                if (typeName == "GameObject")
                {
                    target = go;
                }
                else
                {
                    Type type = FindComponentType(typeName);
                    if (type == null)
                    {
                        Error(line, "unknown component type '" + typeName + "'");
                        continue;
                    }
                    Component existing = go.GetComponent(type);
                    // Reuses a component of exactly this type already on the object, but only once
                    // per line, so listing the same type twice adds a second component.
                    if (existing != null && existing.GetType() == type && !listed.Contains(existing))
                    {
                        target = existing;
                    }
                    else
                    {
                        target = Engine.AddComponentRaw(go, type, true);
                    }
                    if (target == null)
                    {
                        Error(line, "cannot add component '" + typeName + "'");
                        continue;
                    }
                    listed.Add((Component)target);
                }
                int open = spec.IndexOf('(');
                if (open < 0)
                {
                    continue;
                }
                int close = spec.LastIndexOf(')');
                if (close < open)
                {
                    Error(line, "missing ')' in '" + spec.Trim() + "'");
                    continue;
                }
                foreach (string arg in Split(spec.Substring(open + 1, close - open - 1), ','))
                {
                    int eq = arg.IndexOf('=');
                    if (eq <= 0)
                    {
                        if (arg.Trim().Length > 0)
                        {
                            Error(line, "expected member=value, got '" + arg.Trim() + "'");
                        }
                        continue;
                    }
                    // Only queued here; the values are converted and set after the whole file has
                    // been read.
                    m_Settings.Add(new Setting { Target = target, Member = arg.Substring(0, eq).Trim(), Value = arg.Substring(eq + 1).Trim(), Line = line });
                }
            }
            return go;
        }

        private static string TypeName(string spec)
        {
            int open = spec.IndexOf('(');
            return (open < 0 ? spec : spec.Substring(0, open)).Trim();
        }

        /// <summary>Splits at separators outside parentheses, brackets and double quotes.</summary>
        private static List<string> Split(string text, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0;
            bool quoted = false;
            StringBuilder current = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // A quote preceded by a backslash does not toggle quoting.
                if (c == '"' && (i == 0 || text[i - 1] != '\\'))
                {
                    quoted = !quoted;
                }
                else if (!quoted && (c == '(' || c == '['))
                {
                    depth++;
                }
                else if (!quoted && (c == ')' || c == ']'))
                {
                    depth--;
                }
                else if (!quoted && depth == 0 && c == separator)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            // Blank text gives no parts, so a line without components yields none; once a
            // separator has been seen, a trailing empty part is kept, so "a," gives "a" and "".
            if (current.ToString().Trim().Length > 0 || parts.Count > 0)
            {
                parts.Add(current.ToString());
            }
            return parts;
        }

        #endregion

        #region Types

        /// <summary>A component type by simple (or full) name: UnityEngine*, then the game, then the other stand-ins.</summary>
        internal static Type FindComponentType(string name)
        {
            lock (s_Types)
            {
                if (s_Types.TryGetValue(name, out Type cached))
                {
                    return cached;
                }
            }
            // Only the load context of this engine: a test may run several games side by side, each in
            // a context of its own.
            AssemblyLoadContext context = AssemblyLoadContext.GetLoadContext(typeof(Object).Assembly) ?? AssemblyLoadContext.Default;
            List<Assembly> assemblies = new List<Assembly>(context.Assemblies);
            if (!assemblies.Exists(a => a.GetName().Name == "Assembly-CSharp"))
            {
                try
                {
                    assemblies.Add(context.LoadFromAssemblyName(new AssemblyName("Assembly-CSharp")));
                }
                catch (Exception)
                {
                    // No game assembly (a stand-in test): engine types only.
                }
            }
            // The tiers are engine types in UnityEngine namespaces, then game types with no
            // namespace, then other game types, then other engine types; the first tier holding a
            // match decides.
            List<Type>[] tiers = { new List<Type>(), new List<Type>(), new List<Type>(), new List<Type>() };
            Assembly stubs = typeof(Object).Assembly;
            foreach (Assembly asm in assemblies)
            {
                bool game = asm.GetName().Name == "Assembly-CSharp";
                if (!game && asm != stubs)
                {
                    continue;
                }
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = Array.FindAll(e.Types, t => t != null);
                }
                foreach (Type t in types)
                {
                    if (!typeof(Component).IsAssignableFrom(t) || (t.Name != name && t.FullName != name))
                    {
                        continue;
                    }
                    int tier = !game && (t.Namespace ?? "").StartsWith("UnityEngine", StringComparison.Ordinal) ? 0
                        : game && t.Namespace == null ? 1
                        : game ? 2 : 3;
                    tiers[tier].Add(t);
                }
            }
            Type found = null;
            foreach (List<Type> tier in tiers)
            {
                // A single match in a tier wins; several matches resolve only by exact full name,
                // and otherwise the name is reported as ambiguous.
                if (tier.Count == 1 || (tier.Count > 1 && tier.Exists(t => t.FullName == name)))
                {
                    found = tier.Count == 1 ? tier[0] : tier.Find(t => t.FullName == name);
                    break;
                }
                if (tier.Count > 1)
                {
                    Debug.LogError("layout: component name '" + name + "' is ambiguous (" + string.Join(", ", tier.ConvertAll(t => t.FullName)) + "); use the full name");
                    return null;
                }
            }
            lock (s_Types)
            {
                s_Types[name] = found;
            }
            return found;
        }

        #endregion

        #region Values

        private void Apply(Setting s)
        {
            if (s.Target is GameObject go)
            {
                switch (s.Member)
                {
                    case "tag":
                        go.tag = Unquote(s.Value);
                        return;
                    case "layer":
                        string layer = Unquote(s.Value);
                        go.layer = int.TryParse(layer, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : LayerMask.NameToLayer(layer);
                        return;
                    case "name":
                        go.name = Unquote(s.Value);
                        return;
                    default:
                        Error(s.Line, "GameObject has tag, layer and name only, not '" + s.Member + "'");
                        return;
                }
            }
            Type type = s.Target.GetType();
            FieldInfo field = null;
            // Walks up the base types, because GetField with DeclaredOnly does not see private
            // serialized fields declared on a base class.
            for (Type t = type; t != null && field == null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(s.Member, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
                {
                    field = f;
                }
            }
            PropertyInfo property = field == null ? type.GetProperty(s.Member, BindingFlags.Instance | BindingFlags.Public) : null;
            if (field == null && (property == null || property.SetMethod == null || !property.SetMethod.IsPublic))
            {
                Error(s.Line, type.Name + " has no serialized field or settable property '" + s.Member + "'");
                return;
            }
            Type memberType = field != null ? field.FieldType : property.PropertyType;
            // Reference uses this root to resolve a path relative to the root of the object being
            // set.
            m_CurrentRoot = ((Component)s.Target).transform.root;
            object value;
            string problem = Convert(s.Value, memberType, out value);
            if (problem != null)
            {
                Error(s.Line, type.Name + "." + s.Member + ": " + problem);
                return;
            }
            try
            {
                if (field != null)
                {
                    field.SetValue(s.Target, value);
                }
                else
                {
                    property.SetValue(s.Target, value);
                }
            }
            catch (Exception e)
            {
                Error(s.Line, type.Name + "." + s.Member + ": " + (e.InnerException ?? e).Message);
            }
        }

        private static string Unquote(string value)
        {
            value = value.Trim();
            if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
            {
                return value.Substring(1, value.Length - 2).Replace("\\\"", "\"").Replace("\\n", "\n");
            }
            return value;
        }

        /// <summary>Converts text to a value of the type; returns a problem text or null.</summary>
        private string Convert(string raw, Type type, out object value)
        {
            value = null;
            string text = raw.Trim();
            bool quoted = text.StartsWith("\"", StringComparison.Ordinal);
            if (text == "null" && !type.IsValueType)
            {
                return null;
            }
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                if (!text.StartsWith("[", StringComparison.Ordinal) || !text.EndsWith("]", StringComparison.Ordinal))
                {
                    return "a list is written [a;b;c]";
                }
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                List<string> items = Split(text.Substring(1, text.Length - 2), ';');
                IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (string item in items)
                {
                    string problem = Convert(item, element, out object v);
                    if (problem != null)
                    {
                        return problem;
                    }
                    list.Add(v);
                }
                if (type.IsArray)
                {
                    Array array = Array.CreateInstance(element, list.Count);
                    list.CopyTo(array, 0);
                    value = array;
                }
                else
                {
                    value = list;
                }
                return null;
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (text.StartsWith("@", StringComparison.Ordinal))
                {
                    return Reference(text.Substring(1), type, out value);
                }
                if (text.StartsWith("$", StringComparison.Ordinal))
                {
                    value = Resources.Load(text.Substring(1), type);
                    return value == null ? "no Resources asset '" + text.Substring(1) + "' of type " + type.Name : null;
                }
                return "an object reference is written @Root/path or $resourcePath";
            }
            text = Unquote(text);
            if (type == typeof(string))
            {
                value = text;
                return null;
            }
            if (quoted && type != typeof(string))
            {
                return "quotes are for text";
            }
            try
            {
                if (type.IsEnum)
                {
                    value = Enum.Parse(type, text.Replace('|', ','), false);
                    return null;
                }
                if (type == typeof(bool))
                {
                    // "1" reads as true, but "0" goes to bool.Parse, which throws, so it is
                    // reported as unreadable.
                    value = text == "1" || bool.Parse(text);
                    return null;
                }
                if (type == typeof(LayerMask))
                {
                    // A number is taken as the raw mask; otherwise layer names joined by |, such
                    // as Default|Water, are combined by GetMask.
                    value = (LayerMask)(int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int mask) ? mask : LayerMask.GetMask(text.Split('|')));
                    return null;
                }
                if (type.IsPrimitive || type == typeof(decimal))
                {
                    value = System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                    return null;
                }
                float[] f = Array.ConvertAll(text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), x => float.Parse(x, CultureInfo.InvariantCulture));
                if (type == typeof(Vector2) && f.Length == 2)
                {
                    value = new Vector2(f[0], f[1]);
                }
                else if (type == typeof(Vector3) && (f.Length == 3 || f.Length == 2))
                {
                    // Two numbers give a Vector3 with z = 0.
                    value = new Vector3(f[0], f[1], f.Length == 3 ? f[2] : 0f);
                }
                else if (type == typeof(Vector4) && f.Length == 4)
                {
                    value = new Vector4(f[0], f[1], f[2], f[3]);
                }
                else if (type == typeof(Quaternion) && (f.Length == 3 || f.Length == 4))
                {
                    value = f.Length == 3 ? Quaternion.Euler(f[0], f[1], f[2]) : new Quaternion(f[0], f[1], f[2], f[3]);
                }
                else if (type == typeof(Color) && (f.Length == 3 || f.Length == 4))
                {
                    value = new Color(f[0], f[1], f[2], f.Length == 4 ? f[3] : 1f);
                }
                else if (type == typeof(Color32) && (f.Length == 3 || f.Length == 4))
                {
                    // Color32 components are written as 0..255 and cast to bytes; alpha defaults
                    // to 255.
                    value = new Color32((byte)f[0], (byte)f[1], (byte)f[2], (byte)(f.Length == 4 ? f[3] : 255));
                }
                else if (type == typeof(Rect) && f.Length == 4)
                {
                    value = new Rect(f[0], f[1], f[2], f[3]);
                }
                else
                {
                    return "cannot read '" + text + "' as " + type.Name;
                }
                return null;
            }
            catch (Exception)
            {
                return "cannot read '" + text + "' as " + type.Name;
            }
        }

        /// <summary>@Root/child/path inside this layout (or a path below the root of the object being set), as the
        /// member's type (object, transform or component).</summary>
        private string Reference(string path, Type type, out object value)
        {
            value = null;
            string[] parts = path.Split(new[] { '/' }, 2);
            GameObject root = m_Roots.Find(r => r.m_Name == parts[0]);
            // The first path segment names a root of this layout; if that fails, the whole path is
            // tried below the root of the object being set.
            Transform t = root == null ? null : parts.Length == 1 ? root.m_Transform : root.m_Transform.Find(parts[1]);
            if (t == null && m_CurrentRoot != null)
            {
                t = m_CurrentRoot.Find(path);
            }
            if (t == null)
            {
                return "no object '@" + path + "' in this layout";
            }
            GameObject go = t.m_GameObject;
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                value = go;
            }
            else if (typeof(Component).IsAssignableFrom(type) || type.IsInterface)
            {
                value = go.GetComponent(type);
                if (value == null)
                {
                    return "'@" + path + "' has no " + type.Name;
                }
            }
            else
            {
                return "'@" + path + "' cannot be a " + type.Name;
            }
            return null;
        }

        #endregion
    }
}
