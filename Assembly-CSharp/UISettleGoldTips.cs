/*
 * Spawns floating gold-amount tips in a pop-up layer. Refresh reads ShowUISettleGoldTipsArgs from
 * the page data, takes an object from PoolManager under the pool name given there, parents it to
 * this page and starts its NewGlodTip with the amount, world position and zoom.
 */
using Flappy.UI;
using UnityEngine;

public class ShowUISettleGoldTipsArgs
{
    public Vector3 FishPos;
    public int Wealth;
    public float zoom;
    public string GlodTipPoolObjName;
}

public class UISettleGoldTips : FlappyUIPage
{
    public UISettleGoldTips() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Active()
    {
        gameObject.SetActive(true);
        isActived = true;
    }

    public override void Refresh()
    {
        // While a level is loading, the page hides itself and spawns nothing.
        if (Application.isLoadingLevel)
        {
            Hide();
            return;
        }
        ShowUISettleGoldTipsArgs args = data as ShowUISettleGoldTipsArgs;
        if (args != null)
        {
            ShowWealth(args.Wealth, args.FishPos, args.GlodTipPoolObjName, args.zoom);
        }
    }

    /// <summary>
    /// The default zoom of 2 applies only to direct calls; Refresh always passes args.zoom.
    /// </summary>
    protected virtual void ShowWealth(int t_wealth, Vector3 fishPosition, string glodTipPoolObjName, float zoom = 2f)
    {
        GameObject go = PoolManager.Instance.GetObject(glodTipPoolObjName);
        go.transform.SetParent(this.transform);
        NewGlodTip t_GoldTip = go.GetComponentInChildren<NewGlodTip>();
        t_GoldTip.Init();
        t_GoldTip.UsedCoinText(t_wealth, fishPosition, zoom);
    }
}
