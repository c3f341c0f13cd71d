// Stand-in for UnityEngine.Events.UnityEvent (Unity engine): an event without arguments.
using System;

namespace UnityEngine.Events
{
    /// <summary>An event without arguments; Invoke calls the listeners in the order they were added.</summary>
    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            AddCall(call);
        }

        public void Invoke()
        {
            foreach (var call in GetCalls())
            {
                ((UnityAction)call)();
            }
        }
    }
}
