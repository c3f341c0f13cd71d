// Stand-in for StrangeIoC: the injection binder (bindings by type and name) and its injector.
using System;
using System.Collections.Generic;
using System.Reflection;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
    /// <summary>
    /// Holds the bindings of a context and builds what they map to; singletons are made lazily on
    /// the first request and get their own [Inject] properties filled.
    /// </summary>
    public class InjectionBinder : ICrossContextInjectionBinder, IInjector
    {
        private readonly Dictionary<(Type, object), InjectionBinding> bindings = new Dictionary<(Type, object), InjectionBinding>();

        public IInjector injector
        {
            get { return this; }
        }

        /// <summary>Binds <typeparamref name="T"/> (unnamed), replacing an earlier binding of it.</summary>
        public InjectionBinding Bind<T>()
        {
            InjectionBinding binding = new InjectionBinding(this, typeof(T));
            bindings[(typeof(T), null)] = binding;
            return binding;
        }

        internal void Rename(InjectionBinding binding, object name)
        {
            if (bindings.TryGetValue((binding.key, binding.name), out InjectionBinding current) && current == binding)
            {
                bindings.Remove((binding.key, binding.name));
            }
            bindings[(binding.key, name)] = binding;
        }

        internal bool HasBinding(Type type)
        {
            return bindings.ContainsKey((type, null));
        }

        public T GetInstance<T>()
        {
            return (T)GetInstance(typeof(T));
        }

        public object GetInstance(Type type)
        {
            return Resolve(type, null, "GetInstance");
        }

        /// <summary>Fills every public settable [Inject] property of the target (base classes included).</summary>
        public object Inject(object target)
        {
            return Inject(target, null);
        }

        /// <summary>
        /// Like <see cref="Inject(object)"/>, but an unnamed property whose type is a key of
        /// <paramref name="extra"/> gets that value (a signal's payload for its command).
        /// </summary>
        internal object Inject(object target, IDictionary<Type, object> extra)
        {
            if (target == null)
            {
                throw new InjectionException("cannot inject into null");
            }
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                InjectAttribute attribute = property.GetCustomAttribute<InjectAttribute>(true);
                if (attribute == null)
                {
                    continue;
                }
                if (!property.CanWrite)
                {
                    throw new InjectionException("[Inject] " + target.GetType().FullName + "." + property.Name + " has no setter");
                }
                object value;
                if (attribute.name == null && extra != null && extra.TryGetValue(property.PropertyType, out value))
                {
                    property.SetValue(target, value);
                    continue;
                }
                value = Resolve(property.PropertyType, attribute.name, target.GetType().FullName + "." + property.Name);
                property.SetValue(target, value);
            }
            return target;
        }

        private object Resolve(Type type, object name, string consumer)
        {
            if (!bindings.TryGetValue((type, name), out InjectionBinding binding))
            {
                throw new InjectionException("no binding for " + type.FullName + (name == null ? "" : " named " + name)
                    + " (needed by " + consumer + ")");
            }
            if (binding.hasValue)
            {
                return binding.value;
            }
            object instance;
            try
            {
                instance = Activator.CreateInstance(binding.implementation);
            }
            catch (Exception e)
            {
                throw new InjectionException("cannot create " + binding.implementation.FullName + " for " + type.FullName
                    + " (needed by " + consumer + "): " + (e.InnerException ?? e).Message, e.InnerException ?? e);
            }
            if (binding.isSingleton)
            {
                // Kept before its own injection, so two singletons may inject each other.
                binding.SetValue(instance);
            }
            Inject(instance, null);
            return instance;
        }
    }
}
