using System;

namespace Flappy.Platform.Util
{
    /// <summary>
    /// Creates objects from type names.
    /// </summary>
    public static class ReflectionUtil
    {
        /// <summary>
        /// A new instance of the type of that assembly-qualified name ("Ns.Name,Assembly"), or
        /// default when there is no such type or it is not a T.
        /// </summary>
        public static T Create<T>(string typeName)
        {
            Type type = Type.GetType(typeName);
            if (type == null)
            {
                return default(T);
            }
            object instance = Activator.CreateInstance(type);
            return instance is T ? (T)instance : default(T);
        }

        /// <summary>
        /// A new T.
        /// </summary>
        public static T Create<T>()
        {
            return Activator.CreateInstance<T>();
        }
    }
}
