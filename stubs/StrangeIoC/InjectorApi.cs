// Stand-in for StrangeIoC: injector interfaces and the injection error.
using System;
using strange.extensions.injector.impl;

namespace strange.extensions.injector.api
{
    /// <summary>Fills the [Inject] properties of an object from its binder.</summary>
    public interface IInjector
    {
        object Inject(object target);
    }

    /// <summary>Maps types (and names) to values, singletons or new instances.</summary>
    public interface IInjectionBinder
    {
        IInjector injector { get; }
        InjectionBinding Bind<T>();
    }

    /// <summary>The binder of a cross context (one binder here: the game has one context).</summary>
    public interface ICrossContextInjectionBinder : IInjectionBinder
    {
    }

    /// <summary>Thrown when a requested type has no binding or a binding cannot be built.</summary>
    public class InjectionException : Exception
    {
        public InjectionException(string message) : base(message)
        {
        }

        public InjectionException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
