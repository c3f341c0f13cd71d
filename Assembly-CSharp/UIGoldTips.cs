using Flappy.UI;
using UnityEngine;

/// <summary>
/// The coins a caught fish pays, rising from the fish's screen position; each tip is a pooled
/// object that returns to its pool when it has risen.
/// </summary>
public class UIGoldTips : FlappyUIPage
{
    public UIGoldTips() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Refresh()
    {
        ShowUIGoldTipsArgs args = data as ShowUIGoldTipsArgs;
        if (args == null)
        {
            return;
        }
        GameObject go = PoolManager.Instance.GetObject(args.GlodTipPoolObjName);
        go.transform.SetParent(transform);
        NewGlodTip glodTip = go.GetComponentInChildren<NewGlodTip>();
        glodTip.Init();
        glodTip.UsedCoinText(args.Wealth, args.FishPos, args.zoom);
    }
}
