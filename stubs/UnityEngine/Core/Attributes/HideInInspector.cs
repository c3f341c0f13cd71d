// Stand-in for UnityEngine.HideInInspector (Unity engine): inspector display only; no effect here.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
