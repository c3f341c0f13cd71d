using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Flappy.UI;

/// <summary>
/// The goods the player holds, each with its count: goods 0 locks the cannon on a tapped fish,
/// goods 1 fishes automatically ("RequestAutoFishing"). A slot is shown while its count is above
/// zero or its mode is on. The slots' positions are where won goods fly to.
/// </summary>
public class UIGoods : FlappyUIEventPage
{
    public static Vector3 tgl_LockPosition;
    public static Vector3 tgl_AutoPosition;

    private Dictionary<int, GoodsItem> goodsItemDict = new Dictionary<int, GoodsItem>();

    [Inject]
    public ActorModel ActorModel { get; set; }

    [Inject]
    public GoodsModel GoodsModel { get; set; }

    [Inject]
    public IStatsSDK statsSDK { get; set; }

    public UIGoods() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);

        Toggle tgl_Lock = transform.Find("tgl_Lock").GetComponent<Toggle>();
        Toggle tgl_Auto = transform.Find("tgl_Auto").GetComponent<Toggle>();
        tgl_LockPosition = tgl_Lock.transform.position;
        tgl_AutoPosition = tgl_Auto.transform.position;
        goodsItemDict.Add(0, tgl_Lock.GetComponent<GoodsItem>());
        goodsItemDict.Add(1, tgl_Auto.GetComponent<GoodsItem>());

        // The toggles only serve as buttons; the sprite of each slot follows the fire mode.
        tgl_Lock.onValueChanged.AddListener(isOn => OnClickLock());
        tgl_Auto.onValueChanged.AddListener(isOn => Handle("RequestAutoFishing"));
    }

    public override void Refresh()
    {
        var goodsInfoDict = data as Dictionary<int, GoodsInfo>;
        foreach (var pair in goodsInfoDict)
        {
            if (goodsItemDict.ContainsKey(pair.Key))
            {
                goodsItemDict[pair.Key].Init(pair.Value);
            }
        }
    }

    /// <summary>
    /// Shows the slot of goods no as on or off.
    /// </summary>
    public void SwitchSprite(int no, bool isOn)
    {
        goodsItemDict[no].Switch(isOn);
    }

    /// <summary>
    /// Lock on uses one goods 0; lock off goes back to plain fire. While auto fishing is on, the
    /// player is asked to turn it off first.
    /// </summary>
    private void OnClickLock()
    {
        FireModeActor fireModeActor = ActorModel.GetActor<FireModeActor>();
        switch (fireModeActor.FireType)
        {
            case FireType.Lock:
                fireModeActor.ChangeFireMode(FireType.Forward);
                FlappyUIPage.CallPageMethod<UIAimPoint>("ResetPosition");
                break;
            case FireType.Auto:
                FlappyUIPage.ShowPage<UITipsWithBtn>(new ShowUITipsWithBtnArgs
                {
                    Tips = LanguageMgr.instance.GetText("tip5001"),
                    ConsirmAction = () =>
                    {
                        fireModeActor.ChangeFireMode(FireType.Forward);
                        FlappyUIPage.CallPageMethod<UIAimPoint>("ResetPosition");
                    }
                });
                break;
            default:
                GoodsInfo goodsInfo = GoodsModel.GetGoods(0);
                if (goodsInfo.Num.Value <= 0)
                {
                    return;
                }
                goodsInfo.Num.Value--;
                // Reported as item "1", matching goods 0.
                statsSDK.Use(TalberexTools.Identifier, 1.ToString(), 1);

                fireModeActor.ChangeFireMode(FireType.Lock);
                SwitchSprite(0, true);
                FlappyUIPage.ShowPage<UILockTips>();
                break;
        }
    }
}
