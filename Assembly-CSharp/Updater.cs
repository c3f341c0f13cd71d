using System;
using UnityEngine;

/// <summary>
/// Calls an action every frame until it returns false, then calls the done action and removes
/// itself from its object.
/// </summary>
public class Updater : MonoBehaviour
{
    private Func<bool> _update;
    private Action _done;

    /// <summary>
    /// update runs each frame while this object is on; done (may be null) runs once update has
    /// returned false.
    /// </summary>
    public void AddAction(Func<bool> update, Action done)
    {
        _update = update;
        _done = done;
    }

    void Update()
    {
        if (_update == null || _update())
        {
            return;
        }
        _update = null;
        Destroy(this);
        if (_done != null)
        {
            _done();
        }
    }
}
