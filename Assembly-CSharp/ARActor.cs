/*
 * Shows the front camera feed when AR is on. Initialize sizes the image with screen width and
 * height swapped and turns it -90 degrees about z, so the rotated image spans the screen. The
 * child picture and the sibling "shader" get the unswapped screen size. SwitchAR shows or hides
 * the view and starts or stops the camera. It raises "OnARStateChange" in either case.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class ARActor : EventActor
{
    private Image image;
    private Camera mainCamera;
    private WebCamTexture texture;

    [Inject]
    public RoomModel RoomModel { get; set; }

    public override void Initialize()
    {
        mainCamera = Camera.main;
        image = transform.GetComponent<Image>();
        transform.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.height, Screen.width);
        Transform picture = transform.GetChild(0).transform;
        picture.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);

        Transform shader = transform.parent.Find("shader").transform;
        shader.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
        image.transform.localEulerAngles = new Vector3(0, 0, -90);
    }

    public void SwitchAR(bool isOn)
    {
        if (isOn)
        {
            transform.localScale = Vector3.one;
            StartCoroutine(VisitCamera());
        }
        else
        {
            // Hiding is done by scaling to zero, and the camera is stopped to release it; a
            // permission prompt still pending no longer starts it.
            transform.localScale = Vector3.zero;
            StopAllCoroutines();
            if (texture != null)
            {
                texture.Stop();
            }
        }
            
        this.Handle("OnARStateChange", isOn);
    }

    private IEnumerator VisitCamera()
    {
        // The camera opens only after the user grants permission; the coroutine checks once per
        // frame until the request completes.
        AsyncOperation webcam = Application.RequestUserAuthorization(UserAuthorization.WebCam);
        while (!webcam.isDone)
        {
            yield return null;
        }
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            WebCamDevice[] webCamDevices = WebCamTexture.devices;
            // Only the first front-facing device is used; with no front camera, nothing is shown.
            for (int i = 0; i < webCamDevices.Length; i++)
            {
                if (webCamDevices[i].isFrontFacing)
                {
                    // A camera already playing (AR switched on twice) is stopped before it is replaced.
                    if (texture != null)
                    {
                        texture.Stop();
                    }
                    // Requested at screen size and 60 fps; these are requests, and the device may
                    // deliver other values.
                    texture = new WebCamTexture(webCamDevices[i].name, Screen.width, Screen.height, 60);
                    image.canvasRenderer.SetTexture(texture);
                    texture.Play();
                    break;
                }
            }
        }
    }
}
