// Part of the Unity engine stand-in (not a Unity API): one pending MonoBehaviour.Invoke / InvokeRepeating.
namespace UnityEngine
{
    internal sealed class ScheduledInvoke
    {
        internal MonoBehaviour m_Owner;
        internal string m_MethodName;
        internal float m_Time;
        internal float m_RepeatRate;
        internal bool m_Cancelled;
    }
}
