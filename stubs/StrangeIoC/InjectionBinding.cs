// Stand-in for StrangeIoC: one injection binding (type and name -> value, singleton or new instance).
using System;
using strange.extensions.injector.api;

namespace strange.extensions.injector.impl
{
    /// <summary>
    /// Made by <see cref="InjectionBinder.Bind{T}"/>; by default each request makes a new instance
    /// of the bound type.
    /// </summary>
    public class InjectionBinding
    {
        private readonly InjectionBinder binder;

        internal InjectionBinding(InjectionBinder binder, Type key)
        {
            this.binder = binder;
            this.key = key;
            implementation = key;
        }

        public Type key { get; private set; }
        public object name { get; private set; }
        public Type implementation { get; private set; }
        public bool isSingleton { get; private set; }
        public bool hasValue { get; private set; }
        public object value { get; private set; }

        /// <summary>Requests make instances of <typeparamref name="T"/>.</summary>
        public InjectionBinding To<T>()
        {
            if (!key.IsAssignableFrom(typeof(T)))
            {
                throw new InjectionException(typeof(T).FullName + " cannot be bound to " + key.FullName);
            }
            implementation = typeof(T);
            return this;
        }

        /// <summary>One instance is made on the first request and kept.</summary>
        public InjectionBinding ToSingleton()
        {
            isSingleton = true;
            return this;
        }

        /// <summary>Every request gets this object.</summary>
        public InjectionBinding ToValue(object o)
        {
            if (o != null && !key.IsInstanceOfType(o))
            {
                throw new InjectionException(o.GetType().FullName + " cannot be bound to " + key.FullName);
            }
            value = o;
            hasValue = true;
            isSingleton = true;
            return this;
        }

        /// <summary>Only [Inject(name)] of this name gets the binding.</summary>
        public InjectionBinding ToName(object bindingName)
        {
            binder.Rename(this, bindingName);
            name = bindingName;
            return this;
        }

        internal void SetValue(object o)
        {
            value = o;
            hasValue = true;
        }
    }
}
