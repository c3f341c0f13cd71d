// Part of the Unity engine stand-in (not a Unity API): Instantiate. Copies a GameObject hierarchy with its
// components; serialized fields are copied (public or [SerializeField]; all fields of the stand-in's own
// components), references into the copied hierarchy are remapped to the copies, like Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                return original.CloneAsset();
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy;
            try
            {
                copy = CloneTree(source, map, true);
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    if (pair.Key is Component c && !(c is Transform))
                    {
                        CopyFields(c, (Component)pair.Value, map);
                    }
                }
                Transform t = copy.m_Transform;
                if (parent == null && !position.HasValue)
                {
                    t.position = source.m_Transform.position;
                    t.rotation = source.m_Transform.rotation;
                }
                else if (parent != null && worldSpace && !position.HasValue)
                {
                    t.position = source.m_Transform.position;
                    t.rotation = source.m_Transform.rotation;
                    t.SetParent(parent, true);
                }
                else if (parent != null)
                {
                    t.SetParent(parent, false);
                }
                if (position.HasValue)
                {
                    t.position = position.Value;
                    t.rotation = rotation ?? Quaternion.identity;
                }
            }
            finally
            {
                foreach (Object made in map.Values)
                {
                    if (made is GameObject go)
                    {
                        go.m_Building = false;
                    }
                }
            }
            Engine.ActivateTree(copy);
            return original is Component ? map[original] : copy;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, bool isRoot)
        {
            GameObject go = new GameObject(source.m_Name + (isRoot ? "(Clone)" : ""), false, source.m_Transform is RectTransform);
            go.m_Building = true;
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.m_Tag = source.m_Tag;
            go.m_Layer = source.m_Layer;
            Transform from = source.m_Transform, to = go.m_Transform;
            to.m_LocalPosition = from.m_LocalPosition;
            to.m_LocalRotation = from.m_LocalRotation;
            to.m_LocalScale = from.m_LocalScale;
            if (from is RectTransform rf && to is RectTransform rt)
            {
                rt.m_SizeDelta = rf.m_SizeDelta;
                rt.m_AnchorMin = rf.m_AnchorMin;
                rt.m_AnchorMax = rf.m_AnchorMax;
                rt.m_Pivot = rf.m_Pivot;
            }
            map[source] = go;
            map[from] = to;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                {
                    continue;
                }
                Component made = Engine.AddComponentRaw(go, c.GetType(), false);
                if (made == null)
                {
                    continue;
                }
                if (c is Behaviour b)
                {
                    ((Behaviour)made).m_Enabled = b.m_Enabled;
                }
                map[c] = made;
            }
            foreach (Transform child in from.m_Children)
            {
                GameObject childCopy = CloneTree(child.m_GameObject, map, false);
                childCopy.m_Transform.m_Parent = to;
                to.m_Children.Add(childCopy.m_Transform);
            }
            return go;
        }

        private static bool IsEngineBase(Type t)
        {
            return t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component) || t == typeof(Object) || t == typeof(object);
        }

        private static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type t = from.GetType(); t != null && !IsEngineBase(t); t = t.BaseType)
            {
                bool stub = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!stub && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)))
                    {
                        continue;
                    }
                    if (TryCopy(f.GetValue(from), map, depth, out object value))
                    {
                        f.SetValue(to, value);
                    }
                }
            }
        }

        /// <summary>The copy of one serialized value; false for what Unity does not serialize (the new object keeps its own).</summary>
        private static bool TryCopy(object value, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = value;
            // A null reference stays null in the copy; Unity's serializer does not keep null in a
            // field of a custom [Serializable] class and gives the copy a new default instance
            // instead.
            if (value == null)
            {
                return true;
            }
            // The runtime type decides what is copied, so a derived object held in a base-typed
            // field is copied whole; without SerializeReference, Unity copies such a field by its
            // declared type only.
            Type type = value.GetType();
            if (value is Object o)
            {
                result = map.TryGetValue(o, out Object mapped) ? mapped : o;
                return true;
            }
            if (type.IsPrimitive || type.IsEnum || value is string || value is decimal)
            {
                return true;
            }
            // A UnityEvent keeps the new object's own instance here, while Unity copies the
            // listeners set up in the event's serialized data.
            if (value is Delegate || IsUnityEvent(type) || depth > 8)
            {
                return false;
            }
            // Every struct is copied whole, private fields included; Unity copies only structs it
            // can serialize, and of those only their serialized fields.
            if (type.IsValueType)
            {
                return true;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(TryCopy(array.GetValue(i), map, depth + 1, out object element) ? element : array.GetValue(i), i);
                }
                result = copy;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    copy.Add(TryCopy(item, map, depth + 1, out object element) ? element : item);
                }
                result = copy;
                return true;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && !(value is IEnumerable))
            {
                object copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(type, true)
                    : RuntimeHelpers.GetUninitializedObject(type);
                CopyFields(value, copy, map, depth + 1);
                result = copy;
                return true;
            }
            return false;
        }

        private static bool IsUnityEvent(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                if (t.Name == "UnityEventBase" && t.Namespace == "UnityEngine.Events")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
