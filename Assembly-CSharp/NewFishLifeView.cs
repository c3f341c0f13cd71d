/*
 * Health bar drawn above a fish in screen space and reused through ReuseableObject. Init binds it
 * to a transform and the OfflineFish under it. Update then follows that fish's ScreenPos 30 units
 * higher. UpdateLife sets the slider, picks a bar sprite from the value, and shows or hides the
 * bar by scale. BeOtherHit passes each attacking user ID to a heads view.
 */
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;
/// <summary>
/// 鱼头上的血条
/// </summary>
public class NewFishLifeView : ReuseableObject
{
    #region 成员属性
    /// <summary>
    /// 血条状态的枚举
    /// </summary>
    private enum LifeState { Health, Normal, Weakness }
    /// <summary>
    /// 血条的trigger,这个触发器用来读取血量信
    /// </summary>
    private Transform fishTransform;
    /// <summary>
    ///血量 
    /// </summary>
    private UnityEngine.UI.Slider LifeValue;
    private OfflineFish fish;
    [SerializeField]
    private Image image_LifeBar;
    [SerializeField]
    private Sprite[] LifeBars;
    /// <summary>
    /// 显示攻击玩家的两个头
    /// </summary>
    [SerializeField]
    private GameObject AttackingPlayerHeadsObj;
    private AttackingPlayerHeadsView attackingPlayerHeadsView;

    #endregion

    public override void BeforeHideObject()
    {
        fishTransform = null;
        fish = null;
        // Clearing both references stops Update from following a fish while this object sits in
        // the pool.
        Hide();
    }



    public override void BeforeGetObject()
    {
        FlappyUIPage.ShowPage<UIFishInfo>(transform);
        Show();
    }

    void Update()
    {
        if (fishTransform != null && fish != null)
            transform.position = fish.ScreenPos + new Vector3(0, 30, 0);
    }

    public void Init(Transform  trigger, float life)     //初始化
    {
        fishTransform = trigger;
        fish = trigger.GetComponentInChildren<OfflineFish>();
    }

    public void BeOtherHit(int userID)
    {
        if (!attackingPlayerHeadsView)
        {
            // The heads view is created as a child only on the first hit and reused afterwards.
            GameObject obj = GameObject.Instantiate(AttackingPlayerHeadsObj, transform);
            attackingPlayerHeadsView = obj.GetComponent<AttackingPlayerHeadsView>();
        }
        attackingPlayerHeadsView.UpdateShow(userID);
    }
    /// <summary>
    /// 更新血条
    /// </summary>
    /// <param name="value">当前的血量</param>
    public void UpdateLife(float value, bool inView)
    {
        // The Slider is looked up on the first update and then cached.
        if (LifeValue == null)
            LifeValue = GetComponentInChildren<Slider>();
        LifeState state = CalcLifeState(value);
        // LifeState's order (Health, Normal, Weakness) gives the index into LifeBars, so the array
        // needs at least three sprites in that order.
        image_LifeBar.sprite = LifeBars[(int)state];
        LifeValue.value = value;
        if (inView == true)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }
    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        transform.localScale = Vector3.one;
    }
    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        // Scaling to zero instead of deactivating keeps the object active, so Update keeps
        // tracking the fish while the bar is hidden.
        transform.localScale = Vector3.zero;
    }


    //计算出当前血量需要让哪个血条显示滑动
    private LifeState CalcLifeState(float value)
    {
        // Values above 0.3 and below 0.7 are Normal. Values of 0.3 or less are Weakness. Values of
        // 0.7 and up, including 0.7 itself, are Health.
        if (value < 0.7 && value > 0.3f)
            return LifeState.Normal;
        else if (value <= 0.3f)
            return LifeState.Weakness;
        else
            return LifeState.Health;
    }
}
