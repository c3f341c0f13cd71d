/*
 * On each enable, shows the target texture rendered by the camera named MapCamera on this
 * RawImage.
 */
using UnityEngine;
using UnityEngine.UI;


public class MiniMapSupport : MonoBehaviour {
    
    void OnEnable()
    {
        RenderTexture texture = GameObject.Find("MapCamera").GetComponent<Camera>().targetTexture;
        GetComponent<RawImage>().texture = texture;
    }
}
