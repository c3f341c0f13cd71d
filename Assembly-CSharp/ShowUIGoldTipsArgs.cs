using UnityEngine;

/// <summary>
/// Payload of UIGoldTips: the wealth to show, the screen position of the fish it came from, the
/// pooled tip object to use and its scale.
/// </summary>
public class ShowUIGoldTipsArgs
{
    public Vector3 FishPos;
    public int Wealth;
    public float zoom;
    public string GlodTipPoolObjName;
}
