/*
 * Runs the sign-in screen and the camera move into the lobby. Awake fills the injected signals and
 * models through StrangeIoC, then wires the Guest, WeChat and FaceBook buttons to OnLogin. On
 * first entry (not logged in) it also shows UILogo, turns the camera straight down from high above
 * the scene, shows the water-level object and hides the balloon object. OnLogin dispatches
 * LoginSignal only while the agreement toggle is on. Update drives two separate effects: when
 * isChange is set it fades the logo out and then dispatches SignCompletedSignal, and after ToLobby
 * it moves the camera down to the lobby view.
 */
using Flappy.UI;
using strange.extensions.context.impl;
using UniRx;
using UnityEngine;
using UnityEngine.UI;

public class UISign : FlappyUIPage
{
    /// <summary>
    /// 相机
    /// </summary>
    Transform mainCamera;
    Vector3 position0, position, rotation;
    Transform WaterShuiping;
    Animator WaterShuipingAnimator;
    Animator WaterAnimator;
    Transform qiqiu;
    private Toggle toggle;
    public GameObject recordEffect;
    bool move = false;   //攝影機是否往上
    private Image logoImage;
    private Button UserProtocol;

    [Inject]
    public LoginSignal LoginSignal { get; set; }

    [Inject]
    public LobbyModel LobbyModel { get; set; }

    [Inject]
    public SignCompletedSignal SignCompletedSignal { get; set; }
    private UILogo _uILogo;
    public bool isChange = false;
    private float alpha = 255;

    public UISign() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }
    public override void Awake(UnityEngine.GameObject go)
    {
        // Injection has to happen before the handlers below use LoginSignal or
        // SignCompletedSignal.
        CrossContext context = (strange.extensions.context.impl.CrossContext)Context.firstContext;
        context.injectionBinder.injector.Inject(this);

        Button button;
        button = transform.Find("Guest").GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            OnLogin(LoginType.Guest);
        });
        button = transform.Find("WeChat").GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            OnLogin(LoginType.WeChat);
        });
        button = transform.Find("FaceBook").GetComponent<Button>();
        button.onClick.AddListener(() =>
        {
            OnLogin(LoginType.FaceBook);
        });
        toggle = transform.Find("GameObject").GetComponentInChildren<Toggle>();
        UserProtocol = transform.Find("GameObject/UserProtocol").GetComponent<Button>();
        UserProtocol.onClick.AddListener(OnUserProtocol);

        mainCamera = Camera.main.transform;
        // position0 is the first stop of the lobby move; position and rotation are the final lobby
        // view.
        position0 = new Vector3(-0.4f, 40.0f, 46.9f);
        position = new Vector3(0f, 6.5f, 9.4f);
        rotation = new Vector3(16.033f, 0, 0);

        WaterShuiping = GameObject.Find("WaterShuiping").transform;
        WaterShuipingAnimator = WaterShuiping.GetComponentInChildren<Animator>();

        WaterAnimator = GameObject.Find("Water").transform.GetComponent<Animator>();

        qiqiu = GameObject.Find("Dao/qiqiu").transform;
        if (!AppPlayerData.HasLogin)
        {
            FlappyUIPage.ShowPage<UILogo>();
            _uILogo = FlappyUIPage.GetPage<UILogo>();

            Transform GameWarning = transform.Find("GameWarning").transform;
            // The game warning is shown only when the language is Simplified Chinese.
            if (AppSettingInfo.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                GameWarning.localScale = UnityConstant.v3One;
            }
            else
            {
                GameWarning.localScale = UnityConstant.v3Zero;
            }
            WaterShuiping.transform.localScale = Vector3.one;
            WaterShuipingAnimator.enabled = true;
            qiqiu.transform.localScale = Vector3.zero;
            RequestSwitchRecord(false);
            WaterAnimator.enabled = false;
            // This start height is above 45, so the first frames of the lobby move take the
            // MoveTowards branch in Update.
            mainCamera.position = new Vector3(-0.4f, 79f, 67f);
            mainCamera.eulerAngles = new Vector3(90, 0, 0);
            transform.localScale = UnityConstant.v3One;
        }
        isChange = false;
    }

    private void OnUserProtocol()
    {
        FlappyUIPage.ShowPage<UIUserProtocol>();
    }

    //登录
    private void OnLogin(LoginType loginType)
    {
        //发送登录请求（登录/注册）
        if (toggle.isOn)
        {
            LoginSignal.Dispatch(loginType);
        }
        else
        {
            FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Pleasereadandagreetotheagreement");
        }
    }

    public void ToLobby()
    {
        WaterAnimator.enabled = true;
        Hide();
        qiqiu.transform.localScale = Vector3.one;
        RequestSwitchRecord(true);
        FlappyUIPage.ShowPage<UILobby>();
        move = true;
    }

    private void RequestSwitchRecord(bool isShow)
    {
        // SendMessageUpwards calls OnRequestSwitchRecord on this object and each of its parents
        // that define it.
        this.gameObject.SendMessageUpwards("OnRequestSwitchRecord", isShow);
    }

    protected override void Update()
    {
        if (isChange)
        {
            // Alpha starts at 255 and falls 5 per frame, so the fade takes 51 frames before the
            // signal is sent once. Alpha is never reset.
            alpha -= 5f;
            if (_uILogo != null)
            {
                _uILogo.SetImgColor(new Color(1, 1, 1, alpha / 255));
            }
            if (alpha <= 0)
            {
                isChange = false;
                SignCompletedSignal.Dispatch();
            }
        }

        if (move)
        {
            // Above y 45 the camera jumps up to 3 units per frame toward position0 (y 40). Below
            // that, it eases toward the lobby position and angle by a per-frame fraction of
            // deltaTime times 2 and 1.5.
            if (mainCamera.position.y < 45f)
            {
                mainCamera.position = Vector3.Lerp(mainCamera.position, position, Time.deltaTime * 2f);
                mainCamera.eulerAngles = Vector3.Lerp(mainCamera.eulerAngles, rotation, Time.deltaTime * 1.5f);
                // The target angle is 16.033, so the easing from 90 degrees crosses 17 and ends
                // the move. The water-level object is then hidden and UILogo is closed.
                if (mainCamera.localEulerAngles.x < 17f)
                {
                    move = false;
                    WaterShuiping.transform.localScale = Vector3.zero;
                    WaterShuipingAnimator.enabled = false;
                    FlappyUIPage.ClosePage<UILogo>();
                }
            }
            else
            {
                mainCamera.position = Vector3.MoveTowards(mainCamera.position, position0, 3f);
            }
        }
    }
}
