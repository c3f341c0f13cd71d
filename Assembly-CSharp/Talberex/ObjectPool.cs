using UnityEngine;

namespace Talberex
{
    /// <summary>
    /// Base object pool , you can do it like class Weapon : ObjectPool<Weapon>
    /// </summary>
    /// <typeparam name="T"></typeparam>

    public class ObjectPool<T> : MonoBehaviour where T : ObjectPool<T>
    {
        public bool isUse;
        /// <summary>
        /// called when be used
        /// </summary>
        protected virtual void BeingUsed()
        {
            isUse = true;
        }
        protected virtual void FinishedUsed()
        {
            isUse = false;
        }
    }

}
