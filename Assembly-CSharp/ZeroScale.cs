/*
 * Hide collapses the object's scale to zero rather than deactivating it.
 */
using UnityEngine;

public class ZeroScale : MonoBehaviour {

    void Hide()
    {
        transform.localScale = UnityConstant.v3Zero;
    }
}
