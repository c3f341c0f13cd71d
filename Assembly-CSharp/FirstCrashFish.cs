/*
 * Offline fish that hands the game object of each collision it enters to TriggerEnter, when a
 * handler is set.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;
using strange.extensions.signal.impl;




public class FirstCrashFish : OfflineFish {

    public System.Action<GameObject> TriggerEnter;

    void OnCollisionEnter(Collision collision) {
        if (TriggerEnter != null) {
            TriggerEnter(collision.gameObject);
        }
    }
}
