/*
 * Price label that floats 30 units above a fish's ScreenPos and is reused through ReuseableObject.
 * BeforeGetObject caches the child Text, so it must run before Init. Init binds the fish, sets
 * visibility and writes the price.
 */
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

public class NewFishPriceView : ReuseableObject
{
    /// <summary>
    /// 收入
    /// </summary>
    private Transform Price;
    /// <summary>
    /// 收入文字
    /// </summary>
    private Text PriceText;

    /// <summary>
    /// 当前鱼的位置
    /// </summary>
    private Transform fishTransform;
    private OfflineFish fish;
    private bool isShowPrice;

    void Update()
    {
        if (fishTransform != null && fish != null)
            transform.position = fish.ScreenPos + new Vector3(0, 30, 0);
    }

    /// <summary>
    /// 切换子物体的状态
    /// </summary>
    /// <param name="state"></param>
    public void SwitchInfo(bool state)
    {

        if (state)
        {
            // Visibility is set by scale, so the object stays active and Update keeps following
            // the fish.
            transform.localScale = UnityConstant.v3One;

        }
        else
        {

            transform.localScale = UnityConstant.v3Zero;
        }
    }

    public void Init(Transform trigger, int price, bool isShowDetails)
    {
        fishTransform = trigger;
        fish = trigger.GetComponentInChildren<OfflineFish>();
        SwitchInfo(isShowDetails);

        // The N0 format adds group separators and no decimals. For example, 12500 shows as 12,500
        // under an English culture.
        PriceText.text = string.Format("{0:N0}", price);
    }

    public override void BeforeGetObject()
    {
        FlappyUIPage.ShowPage<UIFishInfo>(transform);
        PriceText = transform.GetComponentInChildren<Text>();
    }

    public override void BeforeHideObject()
    {
        // Unbinding both references stops Update from moving the label while it is pooled.
        fishTransform = null;
        fish = null;
        SwitchInfo(false);
    }
}
