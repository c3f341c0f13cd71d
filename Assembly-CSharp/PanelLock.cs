/*
 * Lets the player pick a fish to lock onto. A toggle switches lock mode on or off. While it is on,
 * a left click that is not over UI casts a ray into the scene. If the ray hits an object tagged
 * "fish", that fish is stored here and on the Guns singleton, and the reticle switches from its
 * searching look to its locked look. Each frame the reticle follows a locked fish while it is in
 * view. StopLock puts the reticle back into search without leaving lock mode.
 */
using Flappy.UI;
using Talberex;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PanelLock : MonoBehaviour {

    private Image toggleImage;
    public Sprite Disable;
    public Sprite Enable;
    private CanvasGroup Tips;
    private Transform LockImage,LockAnimator;
    private Animator anim;
    private AudioSource aud;
    /// <summary>
    /// The reticle image is fully transparent while searching and half-transparent white once a
    /// fish is locked.
    /// </summary>
    private Color searchColor = new Color(0, 0, 0, 0);
    private Color lockedColor = new Color(1, 1, 1, 0.5f);
    private RaycastHit hit;
    private Ray ray;
    private Transform trigger;
    private Fish fish;
    public Toggle toggleLock;
    public Image _img_ToggleLock;
    private Image image;
    private Camera mainCamera;
    /// <summary>
    /// The camera's far clip distance, cached in Start; Update divides by it to scale the reticle.
    /// </summary>
    private float far;
    /// <summary>
    /// Overwritten by each Awake, so it refers to the most recently awakened panel.
    /// </summary>
    public static PanelLock instance;
    /// <summary>
    /// Gates all of Update. It is true only between a successful turn-on and the next turn-off in
    /// OnToggleLock.
    /// </summary>
    public bool Lock { get; private set; }

    void Awake () {
        instance = this;
    }

    void Start () {
        toggleLock = GameObject.Find("ToggleLock").GetComponent<Toggle>();
        // Setting isOn further down only fires this listener if the value actually changes.
        toggleLock.onValueChanged.AddListener(OnToggleLock);
        if (toggleLock) {
            _img_ToggleLock = toggleLock.GetComponent<Image>();
        }
        Tips = transform.Find("Text").GetComponent<CanvasGroup>();
        LockImage = transform.Find("Image").transform;
        LockAnimator = transform.Find("LockAnimator").transform;
        anim = LockAnimator.GetComponent<Animator>();
        aud = transform.GetComponent<AudioSource>();
        toggleImage = GameObject.Find("ToggleLock").GetComponent<Image>();
        image = LockImage.transform.GetComponent<Image>();
        mainCamera = Camera.main;
        toggleLock.isOn = false;
        Lock = false;
        far = Camera.main.farClipPlane;
    }

    /// <summary>
    /// Turns raycast hits on the toggle's image on or off, so the toggle can be made unclickable
    /// while staying visible.
    /// </summary>
    public void ChangeInteraction(bool interation) {
        if (_img_ToggleLock) {
            _img_ToggleLock.raycastTarget = interation;
        }
    }

    void Update () {
        if (Lock) {
            if (Input.GetMouseButtonDown(0)) {
                // Clicks on UI are ignored, so pressing the lock toggle or other widgets never
                // selects a fish.
                if (EventSystem.current.IsPointerOverGameObject()) {
                    return;
                }
                // Only colliders tagged "fish" change the target; a hit on anything else, or no
                // hit, keeps the current fish.
                if (Physics.Raycast(ray = mainCamera.ScreenPointToRay(Input.mousePosition), out hit) && hit.collider.transform.tag.Equals("fish")) {
                    trigger = hit.collider.transform;
                    fish = trigger.GetComponent<Fish>();
                    Guns.instance.lockTrigger = trigger;
                    Guns.instance.lockFish = fish;
                    int id = fish.FishId;
                    LockTrigger();
                }
            }

            //若此时锁定的鱼存在且在视野内
            if ((trigger != null) && (fish != null) && fish.InView) {
                // Scale is (z / far) * 0.4 + 1, where z is the z of fish.screenPos. For example, z
                // = 0 gives 1, z = far/2 gives 1.2 and z = far gives 1.4.
                LockImage.localScale = ((fish.screenPos.z / far) * 0.4f + 1) * UnityConstant.v3One;
                LockImage.position = fish.screenPos;
            }
        }
    }

    public void OnToggleLock(bool isOn) {
        if (isOn) {
            // While auto is on, lock mode is not enabled here: confirming the dialog only switches
            // the auto toggle off, and Lock stays false.
            if (PanelAuto.instance.toggleAuto.isOn) {
                FlappyUIPage.ShowPage <UITipsWithBtnConfirmCancel>(new ShowUITipsWithBtnConfirmCancelArgs() {
                    Tips = LanguageMgr.instance.GetText("tip5001"),
                    ConsirmAction = () => {
                        PanelAuto.instance.toggleAuto.isOn = false;
                    }
                });
            } else {
                // The panel is shown at full scale, with the reticle in search state: animator
                // running, transparent image and looping sound.
                Lock = true;
                Guns.instance.isLock = true;
                transform.localScale = UnityConstant.v3One;
                LockAnimator.transform.localScale = UnityConstant.v3One;
                anim.enabled = true;
                image.color = searchColor;
                if (aud.enabled) {
                    aud.Play();
                }
                toggleImage.sprite = Enable;
                SingletonMonoBehavioure<TalberexTools>.instance.UIDisplayMgr(Tips, true);
                FlappyUIPage.CallPageMethod<UIGame>("FirePointState", false);
            }
        } else {
            // Turning off clears the lock on Guns and hides the panel by scale. The local trigger
            // and fish keep their values, but Update ignores them while Lock is false.
            Lock = false;
            Guns.instance.isLock = false;
            Guns.instance.lockTrigger = null;
            Guns.instance.lockFish = null;
            Guns.instance.InitCurrentGun();
            transform.localScale = UnityConstant.v3Zero;
            LockImage.transform.localPosition = UnityConstant.v3Zero;
            toggleImage.sprite = Disable;
            SingletonMonoBehavioure<TalberexTools>.instance.UIDisplayMgr(Tips, false);
            FlappyUIPage.CallPageMethod<UIGame>("FirePointState", true);
        }
    }

    /// <summary>
    /// Switches the reticle from searching to locked: tips hidden, sound stopped, search animation
    /// collapsed and stopped. LockImage's scale is left for Update to set.
    /// </summary>
    public void LockTrigger() {
        SingletonMonoBehavioure<TalberexTools>.instance.UIDisplayMgr(Tips, false);
        if (aud.enabled) {
            aud.Stop();
        }
        LockAnimator.transform.localScale = Vector3.zero;
        anim.enabled = false;
        image.color = lockedColor;
    }

    /// <summary>
    /// Clears only the local target, not the Guns fields. LockImage is collapsed to zero scale
    /// until Update finds a new in-view target.
    /// </summary>
    public void StopLock() {
        trigger = null;
        fish = null;
        if (aud.enabled) {
            aud.Play();
        }
        LockImage.transform.localScale = Vector3.zero;
        LockAnimator.transform.localScale = Vector3.one;
        anim.enabled = true;
        image.color = searchColor;
        SingletonMonoBehavioure<TalberexTools>.instance.UIDisplayMgr(Tips, true);
    }
}
