using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// The control mode: the player picks how to fire and look around, one hand (hold the screen), two
/// hands (touch the cannon) or the gyroscope (auto). data is the mode to start with.
/// </summary>
public class UIGameOperaion : FlappyUIEventPage
{
    Toggle tgl_Singlehanded;
    Toggle tgl_DoubleHanded;
    Toggle tgl_Auto;

    /// <summary>
    /// True while Refresh sets the toggles, so their change events do not switch the mode again.
    /// </summary>
    bool isRefreshing;

    public UIGameOperaion() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        tgl_Singlehanded = transform.Find("Modes/tgl_Singlehanded").GetComponent<Toggle>();
        tgl_DoubleHanded = transform.Find("Modes/tgl_DoubleHanded").GetComponent<Toggle>();
        tgl_Auto = transform.Find("Modes/tgl_Auto").GetComponent<Toggle>();
        tgl_Singlehanded.onValueChanged.AddListener((bool isOn) => OnSelectMode(isOn, OperationMode.Singlehanded));
        tgl_DoubleHanded.onValueChanged.AddListener((bool isOn) => OnSelectMode(isOn, OperationMode.DoubleHanded));
        tgl_Auto.onValueChanged.AddListener((bool isOn) => OnSelectMode(isOn, OperationMode.Auto));
    }

    public override void Refresh()
    {
        OperationMode mode = (OperationMode)data;
        isRefreshing = true;
        tgl_Singlehanded.isOn = mode == OperationMode.Singlehanded;
        tgl_DoubleHanded.isOn = mode == OperationMode.DoubleHanded;
        tgl_Auto.isOn = mode == OperationMode.Auto;
        isRefreshing = false;
        Handle("ChangeOperationMode", mode);
    }

    private void OnSelectMode(bool isOn, OperationMode mode)
    {
        if (isOn && !isRefreshing)
        {
            Handle("ChangeOperationMode", mode);
        }
    }
}
