using System;
using UnityEngine;
using UnityEngine.UI;
using UniRx;
using Flappy.UI;

/// <summary>
/// 天梯赛当前财富值显示
/// </summary>
public class UITotalWealth : FlappyUIPage
{
    private Text txt_Wealth;
    private IDisposable _recordWealth;
    public UITotalWealth() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        txt_Wealth = transform.Find("Wealth/Text").GetComponent<Text>();

    }

    public override void Refresh()
    {
        SubmarineModel model = data as SubmarineModel;
        // AddTo ties the subscription to this page's GameObject, so it ends when that object is
        // destroyed; a new Refresh ends the last one first.
        if (_recordWealth != null)
        {
            _recordWealth.Dispose();
        }
        _recordWealth = model.RecordWealth.Subscribe((wealth) => {
            txt_Wealth.text = IntToStringK(wealth);
        }).AddTo(this.gameObject);
    }

    public void ClearShow()
    {
        txt_Wealth.text = string.Empty;
    }

    private string IntToStringK(int wealth)
    {
        // Above 9999 the value is shown in whole thousands, truncated. 12345 shows "12K", while
        // 9999 stays "9999".
        if (wealth > 9999)
        {
            wealth = wealth / 1000;
            return wealth + "K";
        }
        return wealth.ToString();
    }

}
