// Stand-in for StrangeIoC: what all signals share (payload types, command listeners).
using System;
using System.Collections.Generic;

namespace strange.extensions.signal.impl
{
    /// <summary>
    /// Base of the signals. Besides the typed listeners of the one-value signal, it holds the
    /// listeners of the command binder, which get the payload as an object array.
    /// </summary>
    public abstract class BaseSignal
    {
        private readonly List<Action<object[]>> commandListeners = new List<Action<object[]>>();

        /// <summary>The payload types, in the order of Dispatch's arguments.</summary>
        public abstract Type[] GetTypes();

        internal void AddCommandListener(Action<object[]> listener)
        {
            commandListeners.Add(listener);
        }

        /// <summary>Calls the given typed listeners in order, then the command listeners.</summary>
        protected void Call<TDelegate>(List<TDelegate> listeners, Action<TDelegate> call, object[] payload)
        {
            foreach (TDelegate listener in listeners.ToArray())
            {
                call(listener);
            }
            CallCommands(payload);
        }

        /// <summary>Calls the command listeners with the payload.</summary>
        protected void CallCommands(object[] payload)
        {
            foreach (Action<object[]> listener in commandListeners.ToArray())
            {
                listener(payload);
            }
        }

        protected static void AddUnique<TDelegate>(List<TDelegate> listeners, TDelegate listener)
        {
            if (listener != null && !listeners.Contains(listener))
            {
                listeners.Add(listener);
            }
        }
    }
}
