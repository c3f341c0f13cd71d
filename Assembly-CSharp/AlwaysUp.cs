using UnityEngine;

public class AlwaysUp : MonoBehaviour {

    // Update is called once per frame
    void Update () {
        // Forward is reset every frame, so the object keeps facing world up whatever its parent
        // does.
        transform.forward = Vector3.up;
    }
}
