// Stand-in for UnityEngine.MissingReferenceException (Unity engine): use of a destroyed object.
using System;

namespace UnityEngine
{
    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message)
        {
        }
    }
}
