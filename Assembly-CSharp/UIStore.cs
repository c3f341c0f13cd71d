/*
 * Runs the recharge store page. Awake collects the Recharge component of each child under
 * RechargeControl, in sibling order, and points its OnPay at Pay. Each Refresh fills one slot
 * chosen by the Index in ShowUIStoreArgs and handles the first-purchase offer. Pay stores the
 * chosen id and opens UIPayWay, and InitiatePurchase later sends that stored id to Unity IAP as
 * the product id.
 */
using Flappy.UI;
using System;
using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class ShowUIStoreArgs
{
    public int Index;
    public int RId;
    public string Name;
    public int Price;
    public int Count;
    public string Desc;
    public int? FirstID;
}

public class UIStore : FlappyUIPage
{
    Button ButtonBuy, Close;
    Transform RechargeList;
    Image img_FirstBuyMask;
    private int rId, _firstRid;
    private string payId;
    public Transform PayComplete;

    List<Recharge> rechargeList = new List<Recharge>();

    public UIStore() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        // Injection runs before anything else on the page.
        CrossContext context = (strange.extensions.context.impl.CrossContext)Context.firstContext;
        context.injectionBinder.injector.Inject(this);

        Close = transform.Find("img_bg/btn_Close").GetComponent<Button>();
        Close.onClick.AddListener(Hide);

        RechargeList = transform.Find("img_bg/RechargeControl").transform;
        img_FirstBuyMask = transform.Find("img_bg/img_FirstBuyMask").GetComponent<Image>();
        img_FirstBuyMask.enabled = false;

        // A slot's position in rechargeList is its sibling index, so args.Index must follow the
        // hierarchy order, and every child needs a Recharge component.
        for (int i = 0; i < RechargeList.transform.childCount; i++)
        {
            Recharge recharge = RechargeList.transform.GetChild(i).GetComponent<Recharge>();
            recharge.OnPay = Pay;

            rechargeList.Add(recharge);
        }
    }

    private void InitiatePurchase()
    {
        // The product id is the decimal text of the id last stored by Pay, for example 12 becomes
        // "12".
        CodelessIAPStoreListener.Instance.InitiatePurchase(rId.ToString());
    }

    public void Pay(int rId)
    {
        Debug.Log("------------------------------------Pay id:" + rId);
        this.rId = rId;
        ShowPage<UIPayWay>(rId);
    }

    public override void Refresh()
    {
        if (data != null)
        {
            // With the as cast, data of another type gives null args, and reading its fields then
            // fails.
            ShowUIStoreArgs args = data as ShowUIStoreArgs;
            Init(args.Index, args.RId, args.Name, args.Price, args.Count, args.Desc, args.FirstID);
        }

    }

    private void Init(int index, int rId, string name, int price, int count, string desc, int? firstID)
    {
        // Until the first purchase is made, each Refresh that carries a FirstID opens UIFirstPay
        // for it. Afterwards, slot 0 is disabled and covered by the mask.
        if (!AppPlayerData.IsFirstBuy)
        {
            if (firstID != null)
            {
                _firstRid = firstID.Value;
                FlappyUIPage.ShowPage<UIFirstPay>(_firstRid);
            }
        }
        else
        {
            CloseFirstPay();
        }
        // The index must be below the number of recharge children, or the list lookup throws.
        rechargeList[index].Init(rId, name, price, count, desc);
    }

    private void CloseFirstPay()
    {
        rechargeList[0].GetComponent<Button>().interactable = false;
        img_FirstBuyMask.enabled = true;
    }
}
