/*
 * First-purchase offer pop-up. Refresh stores the product id passed as page data. The buy button
 * records that id in rId and opens the payment-method page with it, then hides this page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using Flappy.UI;

public class UIFirstPay : FlappyUIPage {

    private int rId,_firstRid;
    string payId;

    public UIFirstPay() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go) {
        transform.Find("Image/ButtonClose").GetComponent<Button>().onClick.AddListener(OnCloseFirstPay);
        transform.Find("Image/ButtonBuyFirst").GetComponent<Button>().onClick.AddListener(OnButtonBuyFirst);
    }

    public override void Refresh() {
        // The page data must be a boxed int, or the cast throws.
        _firstRid = (int)data;
    }
    private void OnButtonBuyFirst() {
        Pay(_firstRid);
        Hide();
    }
    private void OnCloseFirstPay() {
        Hide();
    }

    private void Pay(int rId) {
        Debug.Log("------------------------------------Pay id:" + rId);
        // Keeps the id so a later store purchase request uses the same product.
        this.rId = rId;
        ShowPage<UIPayWay>(rId);
    }

    void InitiatePurchase() {
        CodelessIAPStoreListener.Instance.InitiatePurchase(rId.ToString());
    }
}
