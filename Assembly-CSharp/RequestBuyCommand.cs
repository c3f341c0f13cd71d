/*
 * Starts a purchase for the injected pay id and type. Only the Google branch acts: it buys through
 * Unity's codeless IAP listener when a store controller exists and shows a setup tip otherwise.
 * WeChat, Alipay and any other type do nothing. Price and count for the id are then read from
 * Buy's product table, and both default to 1.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class RequestBuyCommand : Command
{
    [Inject]
    public int PayID { get; set; }

    [Inject]
    public PayType PayType { get; set; }

    #region -------------------- Signal -------------------

    [Inject]
    public IStatsSDK StatsSDK { get; set; }

    #endregion

    public override void Execute()
    {
        Debug.Log("-------------------------------------------RequestBuyCommand:" + PayID + "----" + PayType.ToString());
        switch (PayType)
        {
            case PayType.WeChat:
                break;
            case PayType.Google:
                // A null StoreController means the IAP listener has no store yet, so no purchase
                // is started.
                if (UnityEngine.Purchasing.CodelessIAPStoreListener.Instance.StoreController != null)
                {
                    UnityEngine.Purchasing.CodelessIAPStoreListener.Instance.InitiatePurchase(PayID.ToString());
                }
                else
                {
                    Flappy.UI.FlappyUIPage.ShowPage<UITipsKeyFlyAway>("PleasesetupGooglepay");
                }
                break;
            case PayType.Alipay:
                break;
            default:
                break;
        }

        var count = 1;//罐数
        var money = 1;

        if (Buy.instance && Buy.instance.ProductDict.ContainsKey(PayID))
        {
            var p = Buy.instance.ProductDict[PayID];
            money = p.Price;
            count = p.Count;
        }
    }
}
