// Stand-in for StrangeIoC: signals with no, one or two payload values.
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
    /// <summary>A signal without payload.</summary>
    public class Signal : BaseSignal
    {
        public void Dispatch()
        {
            CallCommands(new object[0]);
        }

        public override Type[] GetTypes()
        {
            return new Type[0];
        }
    }

    /// <summary>A signal with one payload value.</summary>
    public class Signal<T> : BaseSignal
    {
        private readonly List<Action<T>> listeners = new List<Action<T>>();

        public void AddListener(Action<T> callback)
        {
            AddUnique(listeners, callback);
        }

        public void RemoveListener(Action<T> callback)
        {
            listeners.Remove(callback);
        }

        public void Dispatch(T type1)
        {
            Call(listeners, l => l(type1), new object[] { type1 });
        }

        public override Type[] GetTypes()
        {
            return new[] { typeof(T) };
        }
    }

    /// <summary>A signal with two payload values.</summary>
    public class Signal<T, U> : BaseSignal
    {
        public void Dispatch(T type1, U type2)
        {
            CallCommands(new object[] { type1, type2 });
        }

        public override Type[] GetTypes()
        {
            return new[] { typeof(T), typeof(U) };
        }
    }
}
