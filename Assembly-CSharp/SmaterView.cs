/*
 * Drives the camera view. Start enables the gyroscope, sends the yaw once a second and, in Init or
 * Gaming, runs a countdown. InitCamera sets the seat offset and the countdown targets. FixedUpdate
 * lerps toward those targets during the countdown; afterwards the gyro (Auto mode) or touch drags
 * turn the view. The view is clamped around the seat and reported to UIMap and UIGame.
 */
using Flappy;
using Flappy.UI;
using strange.extensions.context.impl;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


public class SmaterView : FlappyEventView
{
    bool isGyor;
    Gyroscope gyro;
    public bool isAR;
	/// <summary>
	/// Seat yaw in degrees set by InitCamera; the clamps and ResetAngle centre on it.
	/// </summary>
	int Offset;
	Vector3 angle;
	float lerpFactor;
	Quaternion rotation1;
	Quaternion rotation2;
	Quaternion rotation0;
	[SerializeField]
    Button btn_ResetAttitude;
    int countdown = 0;
    public Text text;
    public static SmaterView instance;

    Vector3 eulerAngles;
    float lastAngleY;

    [SerializeField]
    bool simulation;

    [SerializeField]
    Vector3 simulationAngle;

    [Inject]
    public RotationChangeSignal RotationChangeSignal { get; set; }

    [Inject]
    public GameModel GameModel { get; set; }

    float sensitivity = 0.5f;// 灵敏度 

    public float limitY = 25;
    public float limitX = 12;
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// The [Inject] properties are filled by hand through the first context, before GameModel is
    /// read below.
    /// </summary>
    void Start()
    {
        ((CrossContext)strange.extensions.context.impl.Context.firstContext)
            .injectionBinder.injector.Inject(this);

        isGyor = SystemInfo.supportsGyroscope;

        Debug.Log("设备是否支持陀螺仪:" + isGyor);
        isAR = false;
        gyro = Input.gyro;
        gyro.enabled = true;
        btn_ResetAttitude.onClick.AddListener(ResetAngle);
        // lerpFactor is fixed from the deltaTime at Start, so the countdown lerps use a constant factor,
        // e.g. 0.016 s gives lerpFactor = 0.032.
        lerpFactor = Time.deltaTime * 2;

        InvokeRepeating("SendRotation", 0, 1); 

		if (this.GameModel.GameState == GameState.Gaming || this.GameModel.GameState == GameState.Init)
		{
			this.StartRotateView();
		}
	}

	public void StartRotateView() {
		this.StartCoroutine (FullScreen ());
	}

    void SendRotation()
    {
        // The yaw is truncated to whole degrees, so 10.2 followed by 10.9 sends nothing.
        if (lastAngleY != (int)eulerAngles.y)
        {
            RotationChangeSignal.Dispatch((int)eulerAngles.y);
        }
        lastAngleY = (int)eulerAngles.y;
    }

    /// <summary>
    /// During the countdown, steps 1 to 3 swing the camera left, then right, then back to centre in
    /// FixedUpdate. Step 0 hands control to the player and fires GameStartCountdown.
    /// </summary>
    IEnumerator FullScreen()
    {
        countdown = 1;
        text.text = $"{countdown}";
        yield return UnityConstant.wait1s;

        countdown = 2;
        text.text = $"{countdown}";
        yield return UnityConstant.wait1s;
        countdown = 3;
        text.text = $"{countdown}";
        yield return UnityConstant.wait1s;
        countdown = 0;
        text.text = string.Empty;
        Handle("GameStartCountdown");
    }
    public void InitCamera(int place)
    {
        if (place != 0)
        {
            // Each place turns the seat by -90 degrees: place 1 gives 0, and place 2 gives -90;
            // place 0 changes nothing.
            Offset = (place - 1) * -90;
            Flappy.UI.FlappyUIPage.CallPageMethod<UIMap>(UIMap.UPDATE_SELF_VIEW, new object[] { Offset });
            eulerAngles = new Vector3(0, Offset, 0);
            // Countdown targets are the seat yaw minus limitY, then plus limitY, then the seat yaw
            // itself; place 2 with limitY 25 gives -115, -65 and -90.
            rotation1 = Quaternion.Euler(new Vector3(0, -90 * (place - 1) - limitY, 0));
            rotation2 = Quaternion.Euler(new Vector3(0, -90 * (place - 1) + limitY, 0));
            rotation0 = Quaternion.Euler(new Vector3(0, -90 * (place - 1), 0));
        }
    }

    /// <summary>
    /// Maps 0..360 to -180..180: 190 gives -170, while 90 stays 90 and 180 stays 180.
    /// </summary>
    float CheckAngle(float value)
    {
        float angle = value - 180;
        if (angle > 0)
            return angle - 180;
        return angle + 180;
    }

    void ResetAngle()
    {
        // Recentres on the seat yaw and levels the pitch; both the reset button and the R key call
        // it.
        eulerAngles = new Vector3(0, Offset, 0) + Vector3.zero;
    }

    void FixedUpdate()
    {
        if (countdown == 0)
        {
            if ((isGyor && gyro.enabled) || simulation)
            {
                if (GameModel.OperationMode == OperationMode.Auto)
                {
                    eulerAngles -= gyro.rotationRateUnbiased * 1.2f;
                }
                else
                {
                    // When the check is true, this step ends here and skips the transform update,
                    // the clamps and the UIMap report.
                    if (UITools.CheckClickUI())
                        return;
                    float x = Mathf.Clamp(eulerAngles.x, -85, 30);
                    eulerAngles = new Vector3(x, eulerAngles.y, eulerAngles.z);

                    foreach (var touch in Input.touches)
                    {
                        // Each touch moves the angles by 5% of its drag: vertical drag pitches
                        // inverted and horizontal drag yaws, so a 20-pixel right drag adds 1
                        // degree of yaw.
                        eulerAngles = Vector3.Lerp(eulerAngles, eulerAngles + new Vector3(-touch.deltaPosition.y, touch.deltaPosition.x, 0), 0.05f);
                    }
                }

                transform.localEulerAngles = new Vector3(eulerAngles.x, eulerAngles.y, 0); //yaw偏航, pitch俯仰, roll滚动

                // Outside AR, pitch stays within ±limitX and yaw within ±limitY around the seat
                // (12 and 25 degrees by default), and the clamped values are stored back.
                if (!isAR)
                {
                    float x = Mathf.Clamp(eulerAngles.x, -limitX, limitX);
                    float y = Mathf.Clamp(eulerAngles.y, -limitY + Offset, limitY + Offset);
                    eulerAngles = new Vector3(x, y, 0);
                    transform.localEulerAngles = new Vector3(x, y, 0);
                }

                // localEulerAngles reads 0..360, so only pitch from 0 to limitX counts here; the
                // scale grows from 1 to 2, and 6 degrees gives 1.5.
                if (transform.localEulerAngles.x >= 0 )
                {
                    if (transform.localEulerAngles.x <= limitX)
                    {
                        FlappyUIPage.CallPageMethod<UIGame>("SetFirePointScale", new object[] { UnityConstant.v3One * (1+transform.localEulerAngles.x / limitX) });
                    }
                }


            }
        }
        else if (countdown == 1)
        {
            transform.localRotation = Quaternion.Lerp(transform.localRotation, rotation1, lerpFactor);
        }
        else if (countdown == 2)
        {
            transform.localRotation = Quaternion.Lerp(transform.localRotation, rotation2, lerpFactor);
        }
        else if (countdown == 3)
        {
            transform.localRotation = Quaternion.Lerp(transform.localRotation, rotation0, 1.2f * lerpFactor);
        }
        // UIMap gets the negated whole-degree yaw on every step, including during the countdown.
        Flappy.UI.FlappyUIPage.CallPageMethod<UIMap>(UIMap.UPDATE_SELF_VIEW, new object[] { -(int)transform.localEulerAngles.y });
    }

    void LateUpdate()
    {
        if (Input.GetKeyDown(KeyCode.R))
        {
            ResetAngle();
        }
    }

    private void OnDestroy()
    {
        this.CancelInvoke();
    }
}
