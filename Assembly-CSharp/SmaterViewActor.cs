/*
 * Rotates this transform from the gyroscope or from touch drags and reports the yaw to the UIMap
 * page. Initialize records gyroscope support and enables it, but nothing moves until Lauch sets
 * the flag. In each FixedUpdate, Auto operation mode subtracts the unbiased rotation rate from the
 * stored angles; otherwise touch drags nudge the angles and pitch is clamped. The angles are then
 * applied with zero roll.
 */
using Flappy.UI;
using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// Somatosensory view processing
/// </summary>
public class SmaterViewActor : EventActor
{
    #region Properties
    // Somatosensory access parameters
    private bool isGyor;                // Whether support somatosensory
    private Gyroscope gyro;             // Gyroscope
    private Vector3 eulerAngles;        // Rotation angle
    #endregion

    #region Field
    private bool isLauch;
    #endregion

    Vector3 mousePos;
    [Inject]
    public RotationChangeSignal RotationChangeSignal { get; set; }
    [Inject]
    public GameModel GameModel { get; set; }

    #region Cycle
    public override void Initialize()
    {
        // Get device somatosensory support
        isGyor = SystemInfo.supportsGyroscope;
        Debug.Log("设备是否支持陀螺仪:" + isGyor);

        // Gyroscope
        gyro = Input.gyro;
        gyro.enabled = true;
    }
    #endregion

    /// <summary>
    /// Start the gyroscope
    /// </summary>
    public void Lauch()
    {
        isLauch = true;
    }

    /// <summary>
    /// Adjust the center viewing angle
    /// </summary>
    public void Recenter()
    {
        // This only resets the stored angles to yaw 60; the transform follows on the next
        // FixedUpdate after Lauch.
        eulerAngles = new Vector3(0, 60, 0);
    }

    private void FixedUpdate()
    {
        // Before Lauch, the view neither rotates nor updates the map.
        if (!isLauch)
            return;

        if (GameModel.OperationMode == OperationMode.Auto)
        {
            if (isGyor && gyro.enabled)
            {
                eulerAngles -= gyro.rotationRateUnbiased * 1.2f;

                Debug.Log(eulerAngles);
            }
        }
        else
        {
            // Prohibit control rotating view in the UI
            if (UITools.CheckClickUI())
                return;

            // touch
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Moved)
                {
                    // Lerp at 0.05 applies 5% of each drag. A 100-pixel horizontal drag adds 5
                    // degrees of yaw, and an upward drag lowers pitch.
                    eulerAngles = Vector3.Lerp(eulerAngles, eulerAngles + new Vector3(-Input.GetTouch(i).deltaPosition.y,
                        Input.GetTouch(i).deltaPosition.x, 0), 0.05f);
                }
            }

            // Limit the vertical viewing angle
            float pitch = Mathf.Clamp(this.eulerAngles.x, -60, 30);
            // Clamping to -60..30 happens only in touch mode, so gyroscope angles stay unclamped;
            // for example, a pitch of 45 becomes 30.
            eulerAngles = new Vector3(pitch, this.eulerAngles.y, this.eulerAngles.z);
        }

        // Roll is always dropped. Reading localEulerAngles back gives a yaw in 0..360, so a stored
        // yaw of -30 sends -330 to the map.
        transform.localEulerAngles = new Vector3(eulerAngles.x, eulerAngles.y, 0);

        // update dredging
        FlappyUIPage.CallPageMethod<UIMap>(UIMap.UPDATE_SELF_VIEW, new object[] { (int)(-transform.localEulerAngles.y) });
    }
}
