/*
 * Gives each subclass T a static instance that is set in Awake. Each closed generic type has its
 * own field, the last object to awake wins, and the field is null before any Awake. Overrides of
 * Awake must call base.Awake.
 */
using UnityEngine;

namespace Talberex
{
    //===========================================================================
    //
    //	SingletonMonoBehaviour
    //
    //===========================================================================
    public class SingletonMonoBehavioure<T> : MonoBehaviour where T : SingletonMonoBehavioure<T> {
        
        #region static
        public static T instance = null;
        #endregion
        
        #region MonoBehavioure
        protected virtual void Awake() {
            instance = this as T;
        }
        #endregion
    }
}
