/*
 * Confirms a finished payment: the first button under Image/PayComplete hides this page and also
 * closes the store and pay-way pages, so confirming leaves the whole purchase flow at once.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 支付完成页面
/// </summary>
public class UIPayComplete : FlappyUIPage
{
    public UIPayComplete() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        Transform Panel = this.transform.Find("Image/PayComplete").transform;
        Panel.GetComponentInChildren<Button>().onClick.AddListener(OnClickComfirmPayComplete);
    }

    void OnClickComfirmPayComplete()
    {
        this.Hide();
        ClosePage<UIStore>();
        ClosePage<UIPayWay>();
    }
}
