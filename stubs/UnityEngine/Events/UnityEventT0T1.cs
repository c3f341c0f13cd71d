// Stand-in for UnityEngine.Events.UnityEvent<T0, T1> (Unity engine): an event with two arguments.
using System;

namespace UnityEngine.Events
{
    /// <summary>An event with two arguments; Invoke calls the listeners in the order they were added.</summary>
    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call)
        {
            AddCall(call);
        }

        public void Invoke(T0 arg0, T1 arg1)
        {
            foreach (var call in GetCalls())
            {
                ((UnityAction<T0, T1>)call)(arg0, arg1);
            }
        }
    }
}
