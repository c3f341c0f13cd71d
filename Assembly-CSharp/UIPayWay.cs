/*
 * Lets the player pick a payment method for an item. Refresh stores the pay id passed as page
 * data. Each method button dispatches the injected buy signal with that id and its own pay type,
 * then hides the page. Injection runs in Awake before any listener can use the signal.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Flappy.UI;

/// <summary>
/// 界面描述：点击商品后选择支付方式界面
/// </summary>
public class UIPayWay : FlappyUIPage
{
    int _payID;

    public UIPayWay() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    [Inject]
    public RequestBuySignal RequestBuySignal
    {
        get;
        set;
    }

    public override void Awake(GameObject go)
    {
        base.Awake(go);

        Context.firstContext.injectionBinder.injector.Inject(this);

        //发送支付请求PayId == _payID
        transform.Find("Image/ButtonWeChat").GetComponent<Button>().onClick.AddListener(() =>
        {
            RequestBuySignal.Dispatch(_payID, PayType.WeChat);

            this.Hide();
        });
        transform.Find("Image/ButtonGoogle").GetComponent<Button>().onClick.AddListener(() =>
        {
            RequestBuySignal.Dispatch(_payID, PayType.Google);

            this.Hide();
        });
        transform.Find("Image/ButtonAlipay").GetComponent<Button>().onClick.AddListener(() =>
        {
            RequestBuySignal.Dispatch(_payID, PayType.Alipay);
            
            this.Hide();
        });
        transform.Find("Image/ButtonClose").GetComponent<Button>().onClick.AddListener(this.Hide);

    }

    public override void Refresh()
    {
        base.Refresh();

        // The page data must be a boxed int, or the cast throws. The local only holds the value
        // until it is copied into the field that the button listeners read.
        int _payID = (int)data;     // 收到商品 PayId
        this._payID = _payID;
    }
}
