using UnityEngine;

/// <summary>
/// A component of a pooled object (see PoolManager), told when the object is taken from its pool
/// and when it goes back.
/// </summary>
public abstract class ReuseableObject : MonoBehaviour
{
    /// <summary>
    /// Called each time the object is taken from the pool, after it is turned on.
    /// </summary>
    public virtual void BeforeGetObject()
    {
    }

    /// <summary>
    /// Called each time the object goes back to the pool, before it is turned off.
    /// </summary>
    public virtual void BeforeHideObject()
    {
    }
}
