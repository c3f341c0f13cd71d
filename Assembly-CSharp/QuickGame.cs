/*
 * Holds a scene-wide isQuick flag, reachable through the instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuickGame : MonoBehaviour {
    [HideInInspector]
    public bool isQuick;
    public static QuickGame instance;

    void Awake () {
        instance = this;
    }
}
