// Stand-in for UnityEngine.Events.UnityEventBase (Unity engine): the listener list behind every UnityEvent.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Keeps the listeners added from code, in the order they were added.
    /// </summary>
    [Serializable]
    public abstract class UnityEventBase
    {
        private readonly List<Delegate> calls = new List<Delegate>();

        /// <summary>Drops every listener added from code.</summary>
        public void RemoveAllListeners()
        {
            calls.Clear();
        }

        /// <summary>Adds a listener; a null listener is ignored, as Unity does nothing when it is invoked.</summary>
        protected void AddCall(Delegate call)
        {
            if (call != null)
            {
                calls.Add(call);
            }
        }

        /// <summary>A copy of the listeners, so a listener may add or remove listeners while the event runs.</summary>
        protected Delegate[] GetCalls()
        {
            return calls.ToArray();
        }
    }
}
