/*
 * Shows the front-facing webcam feed on a UI Image as an AR background, switched by the toggle
 * named "ToggleAR". Start injects dependencies, sizes the image and its neighbours to the screen,
 * and hides the toggle unless RoomModel.isAR is set. Turning the toggle on runs a coroutine that
 * asks for camera permission and starts a webcam texture, and shows a 360 tip for two seconds.
 * Turning it off hides the view by scaling it to zero and stops the texture. Each change sets
 * SmaterView.instance.isAR and is sent upward as "OnARStateChange".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

using strange.extensions.context.impl;
using strange.extensions.implicitBind;
using strange.extensions.injector.api;
public class AR : MonoBehaviour {

    private Image toggleImage;

    public Sprite Disable;
    public Sprite Enable;

    private Image image;
    private Toggle toggleAR;

    private Camera mainCamera;

    GameObject Tips360;

    /// <summary>
    /// AR视图实例
    /// </summary>
    public static AR instance;

    WebCamTexture texture;


    [Inject]
    public RoomModel RoomModel {
        get;
        set;
    }
    void Awake(){
        instance = this;
    }
    // Use this for initialization
    void Start () {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);


        mainCamera = Camera.main;
        image = transform.GetComponent<Image> ();
        toggleAR = GameObject.Find ("ToggleAR").GetComponent<Toggle> ();

        if (!RoomModel.isAR) {
            toggleAR.gameObject.SetActive (false);
        } else {
            toggleAR.gameObject.SetActive (true);
            toggleImage = GameObject.Find("ToggleAR").GetComponent<Image>();
        }
        toggleAR.onValueChanged.AddListener (OnToggleAR);
        // Width and height are swapped because the image is turned by -90 degrees at the end of
        // Start; on a 1080x1920 screen the rect becomes 1920x1080 and, once rotated, spans the
        // screen.
        transform.GetComponent<RectTransform> ().sizeDelta = new Vector2 (Screen.height, Screen.width);
        var img = transform.GetChild (0).transform;
        img.GetComponent<RectTransform> ().sizeDelta = new Vector2 (Screen.width, Screen.height);

        var shader = transform.parent.Find ("shader").transform;
        shader.GetComponent<RectTransform> ().sizeDelta = new Vector2 (Screen.width, Screen.height);

        Tips360 = GameObject.Find("Canvas/360Tips").transform.GetChild(0).gameObject;
        image.transform.localEulerAngles = new Vector3 (0, 0, -90);
    }

    void OnToggleAR(bool isOn){
        Tips360.SetActive(isOn);
        if (isOn) {
            StartCoroutine( VisitCamera());
            SmaterView.instance.isAR = true;
            toggleImage.sprite = Enable;
            StartCoroutine(Close360Tips());
        } else {
            // Scale zero hides the view while keeping it active; VisitCamera sets the scale back
            // to one once permission is granted.
            transform.localScale = Vector3.zero;
            if (texture != null) {
                texture.Stop ();
            }
            SmaterView.instance.isAR = false;
            toggleImage.sprite = Disable;
        }
        SendMessageUpwards("OnARStateChange",isOn, SendMessageOptions.DontRequireReceiver);
    }
    IEnumerator VisitCamera() {
        // The request is polled once a frame; if permission is refused, the scale and texture stay
        // as they were.
        AsyncOperation webcam = Application.RequestUserAuthorization (UserAuthorization.WebCam);
        while (!webcam.isDone) {
            yield return null;
        }
        if (Application.HasUserAuthorization (UserAuthorization.WebCam)) {
            this.transform.localScale = Vector3.one;
            WebCamDevice[] devices = WebCamTexture.devices;
            for (int i = 0; i < devices.Length; i++) {
                // The texture is opened on the first front-facing device; with no front-facing
                // camera nothing plays.
                if (devices [i].isFrontFacing) {
                    texture = new WebCamTexture (devices [i].name, Screen.width, Screen.height, 60);
                    this.image.canvasRenderer.SetTexture (texture);
                    texture.Play ();
                    break;
                }
            }
        }
    }

    IEnumerator Close360Tips() {
        yield return new WaitForSeconds(2);
        Tips360.SetActive(false);
    }

    void OnDestroy() {
        if (texture != null) {
            texture.Stop ();
        }
    }
 }
