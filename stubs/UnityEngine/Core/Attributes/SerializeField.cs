// Stand-in for UnityEngine.SerializeField (Unity engine): a private field that is serialized; the layout
// loader sets it and Instantiate copies it.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
