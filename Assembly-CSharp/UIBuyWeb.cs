using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// Buying bullets with coins when they run short: the player slides the count, sees its price
/// and confirms ("BuyWeb"). A round allows as many bought bullets as it starts with; each buy
/// lowers what is left to buy (UpdateMaxBuyWebCount).
/// </summary>
public class UIBuyWeb : FlappyUIEventPage
{
    /// <summary>
    /// Coins per bullet, as BuyWebHandler charges them.
    /// </summary>
    private const int WebPrice = 10;

    private int maxBuyWebCount;
    private Slider sld_Count;
    private Text txt_Count;
    private Text txt_Price;
    private Button btn_Confirm;
    private Button btn_Close;

    public UIBuyWeb() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        // The page is built anew in each round, so the allowance starts full.
        maxBuyWebCount = OfflineGameConfig.initBullet;

        sld_Count = transform.Find("img_bg/sld_Count").GetComponent<Slider>();
        sld_Count.onValueChanged.AddListener(OnCountChange);
        txt_Count = transform.Find("img_bg/txt_Count").GetComponent<Text>();
        txt_Price = transform.Find("img_bg/txt_Price").GetComponent<Text>();

        btn_Confirm = transform.Find("img_bg/btn_Confirm").GetComponent<Button>();
        btn_Confirm.onClick.AddListener(OnClickConfirm);
        btn_Close = transform.Find("img_bg/btn_Close").GetComponent<Button>();
        btn_Close.onClick.AddListener(Hide);
    }

    public override void Refresh()
    {
        sld_Count.minValue = maxBuyWebCount > 0 ? 1 : 0;
        sld_Count.maxValue = maxBuyWebCount;
        sld_Count.value = sld_Count.minValue;
        OnCountChange(sld_Count.value);
    }

    /// <summary>
    /// Changes the number of bullets still to buy in this round by count (negative after a buy).
    /// </summary>
    public void UpdateMaxBuyWebCount(int count)
    {
        maxBuyWebCount += count;
    }

    private void OnCountChange(float value)
    {
        int count = (int)value;
        txt_Count.text = string.Format("{0:N0}", count);
        txt_Price.text = string.Format("{0:N0}", count * WebPrice);
    }

    private void OnClickConfirm()
    {
        int count = (int)sld_Count.value;
        if (count > 0)
        {
            Handle("BuyWeb", count);
        }
    }
}
