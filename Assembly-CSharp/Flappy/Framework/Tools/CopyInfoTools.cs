using System;
using System.Reflection;

namespace Flappy.Framework.Tools
{
    /// <summary>
    /// Copies the values of one object into another member by member, matching the members by
    /// name: server records (camelCase, e.g. "userid", "scoreTotal") into game records (PascalCase,
    /// e.g. "Userid", "ScoreTotal"), and game arguments into server commands. A member that is an
    /// object of another type (e.g. a server XYZ into a game XYZ) is copied into a new object of
    /// the target member's type the same way. Members without a match are left as they are.
    /// </summary>
    public static class CopyInfoTools
    {
        #region Function
        /// <summary>
        /// Copies source into target and returns target (a new TTarget when target is null).
        /// Names match when they differ at most in the case of their first letter; with
        /// ignoreCase, when they differ only in case (e.g. "AR" and "ar").
        /// </summary>
        public static TTarget CopyProperty<TTarget, TSource>(TTarget target, TSource source, bool ignoreCase = false)
        {
            if (target == null)
            {
                target = Activator.CreateInstance<TTarget>();
            }
            if (source != null)
            {
                // Boxed, so a struct target gets the values too.
                object boxed = target;
                Copy(boxed, source, ignoreCase);
                target = (TTarget)boxed;
            }
            return target;
        }

        /// <summary>
        /// Updates target with the values of source and returns it; a null target is made first. A
        /// null source updates nothing (and a null target stays null).
        /// </summary>
        public static TTarget UpdateInfo<TTarget, TSource>(TTarget target, TSource source)
        {
            if (source == null)
            {
                return target;
            }
            return CopyProperty(target, source);
        }

        private static void Copy(object target, object source, bool ignoreCase)
        {
            Type targetType = target.GetType();
            foreach (MemberInfo sourceMember in source.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                object value;
                if (!TryGetValue(sourceMember, source, out value))
                {
                    continue;
                }
                MemberInfo targetMember = FindTarget(targetType, sourceMember.Name, ignoreCase);
                if (targetMember == null)
                {
                    continue;
                }
                object converted;
                if (TryConvert(value, MemberType(targetMember), ignoreCase, out converted))
                {
                    SetValue(targetMember, target, converted);
                }
            }
        }

        private static bool TryGetValue(MemberInfo member, object owner, out object value)
        {
            value = null;
            FieldInfo field = member as FieldInfo;
            if (field != null)
            {
                value = field.GetValue(owner);
                return true;
            }
            PropertyInfo property = member as PropertyInfo;
            if (property != null && property.GetGetMethod() != null && property.GetIndexParameters().Length == 0)
            {
                value = property.GetValue(owner, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The settable public field or property of the target type matching that name: the same
        /// name first, then the name differing as ignoreCase allows.
        /// </summary>
        private static MemberInfo FindTarget(Type targetType, string name, bool ignoreCase)
        {
            MemberInfo found = null;
            foreach (MemberInfo member in targetType.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                bool settable = (member is FieldInfo && !((FieldInfo)member).IsInitOnly)
                    || (member is PropertyInfo && ((PropertyInfo)member).GetSetMethod() != null && ((PropertyInfo)member).GetIndexParameters().Length == 0);
                if (!settable)
                {
                    continue;
                }
                if (member.Name == name)
                {
                    return member;
                }
                if (found == null && NamesMatch(member.Name, name, ignoreCase))
                {
                    found = member;
                }
            }
            return found;
        }

        private static bool NamesMatch(string a, string b, bool ignoreCase)
        {
            if (ignoreCase)
            {
                return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
            }
            return a.Length == b.Length && a.Length > 0
                && char.ToUpperInvariant(a[0]) == char.ToUpperInvariant(b[0])
                && string.CompareOrdinal(a, 1, b, 1, a.Length - 1) == 0;
        }

        private static Type MemberType(MemberInfo member)
        {
            FieldInfo field = member as FieldInfo;
            return field != null ? field.FieldType : ((PropertyInfo)member).PropertyType;
        }

        private static void SetValue(MemberInfo member, object owner, object value)
        {
            FieldInfo field = member as FieldInfo;
            if (field != null)
            {
                field.SetValue(owner, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(owner, value, null);
            }
        }

        /// <summary>
        /// The value as the target type: as it is when it fits, a number or enum converted, or an
        /// object copied into a new object of the target type. False when it cannot be.
        /// </summary>
        private static bool TryConvert(object value, Type targetType, bool ignoreCase, out object converted)
        {
            converted = value;
            if (value == null)
            {
                return !targetType.IsValueType || Nullable.GetUnderlyingType(targetType) != null;
            }
            if (targetType.IsInstanceOfType(value))
            {
                return true;
            }
            Type type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (type.IsEnum && (value is Enum || value.GetType().IsPrimitive))
            {
                converted = Enum.ToObject(type, Convert.ToInt64(value));
                return true;
            }
            if (value is IConvertible && (type.IsPrimitive || type == typeof(string) || type == typeof(decimal)))
            {
                try
                {
                    converted = Convert.ChangeType(value, type);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            if (!(value is IConvertible) && !type.IsPrimitive && type != typeof(string) && !type.IsAbstract
                && (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null))
            {
                converted = Activator.CreateInstance(type);
                Copy(converted, value, ignoreCase);
                return true;
            }
            return false;
        }
        #endregion
    }
}
