/*
 * A popup page for a Wi-Fi connection tip; it does no setup of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;
/// <summary>
/// WIFI信号连接
/// </summary>
public class UIWifiTips : FlappyUIPage
{
    public UIWifiTips() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        
    }
}
