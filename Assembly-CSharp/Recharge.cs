/*
 * A purchasable recharge item. Init stores the item's data, shows localized price and pearl texts
 * and adds a click listener. Clicking raises OnPay with the item's rId.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 充值项UI
/// </summary>
public class Recharge : MonoBehaviour {

    /// <summary>
    /// The id passed to OnPay when the item is clicked.
    /// </summary>
    public int rId;
    private string rechargeName;
    private int price;
    private int count;
    private string desc;
    private RenderTexture texture;
    private Text txt_Yuan;
    private Text txt_Count;
    public System.Action<int> OnPay;

    /// <summary>
    /// Text lookups run on every enable, and Init needs them, so the object must have been enabled
    /// before Init is called.
    /// </summary>
    void OnEnable() {
        txt_Yuan = transform.Find("Image/Text").GetComponent<Text>();
        txt_Count = transform.Find("Text").GetComponent<Text>();
    }

    public void Init(int rId, string name, int price, int count, string desc) {
        // Each call adds another click listener.
        transform.GetComponent<Button>().onClick.AddListener(OnClickBuy);
        this.rId = rId;
        rechargeName = name;
        this.price = price;
        this.count = count;
        if (count != 0) {
        }
        this.desc = desc;
        if (desc != string.Empty) {
        }
        // The localized format strings receive the count or the price as argument {0}.
        txt_Count.text = string.Format(LanguageMgr.instance.GetText("pearls"), count);
        txt_Yuan.text = string.Format(LanguageMgr.instance.GetText("yuan"), price);
    }
    private void OnClickBuy() {
        if (OnPay != null) {
            OnPay(rId);
        }
        Debug.Log("------------------------------------------OnClickBuy:" + rId);
    }
}
