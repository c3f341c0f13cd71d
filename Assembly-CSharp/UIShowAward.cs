/*
 * Plays an award effect. Refresh takes a pooled "img_Awad" object, centres it on this page, and
 * lets its Awards component animate the given award id toward the target position with 0.1 as the
 * last argument.
 */
using Flappy.UI;
using UnityEngine;

public class ShowAwardArgs
{
    public int AwardId;
    public Vector3 ToPosition;
}

public class UIShowAward : FlappyUIEventPage
{
    public UIShowAward() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) { }
    public override void Awake(GameObject go)
    {
    }

    public override void Refresh()
    {
        // This is a direct cast, so data of any other type throws InvalidCastException. Null data
        // gives null args, and reading AwardId then fails.
        ShowAwardArgs args = (ShowAwardArgs)data;
        GameObject go = PoolManager.Instance.GetObject("img_Awad");
        go.transform.parent = transform;
        go.transform.localPosition = Vector3.zero;
        Awards award = go.GetComponentInChildren<Awards>();
        award.Init();
        award.Show(args.AwardId, args.ToPosition, 0.1f);
    }
}
