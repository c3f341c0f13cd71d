// Stand-in for UnityEngine.Events.UnityEvent<T0> (Unity engine): an event with one argument.
using System;

namespace UnityEngine.Events
{
    /// <summary>An event with one argument; Invoke calls the listeners in the order they were added.</summary>
    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            AddCall(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var call in GetCalls())
            {
                ((UnityAction<T0>)call)(arg0);
            }
        }
    }
}
