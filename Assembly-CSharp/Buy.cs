/*
 * Fetches the store's recharge list from the server and reports purchases made through Unity IAP
 * back to the server for checking. GetRechargeList posts a form to the host's buy/getRechargeList.
 * It caches each entry in ProductDict by rId and opens the UIStore page once per entry.
 * ApplyPayComplete and GooglePayComplete read fields from a Product's receipt Payload and post
 * them as JSON with an MD5 signature header. When the reply's MD5 matches its AUTHORIZATION header
 * and status is 0, they confirm the pending purchase and dispatch PayCompletedSignal. The Start*
 * wrappers let outside callers run these coroutines on this component.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Flappy.UI;
using Talberex;
using LitJson;
using strange.extensions.command.impl;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Cached details of one recharge list entry.
/// </summary>
public class ProductInfo
{
    public string Name;
    public int Price;
    public int Count;
    public string Desc;
}

public class Buy : MonoBehaviour {

    /// <summary>
    /// Set in Awake to the most recently awoken Buy, so other code reaches the coroutines through
    /// Buy.instance.
    /// </summary>
    public static Buy instance;

    /// <summary>
    /// Filled in Start from the first context's injection binder, and PayCompleted dereferences it,
    /// so it is unset before the first frame.
    /// </summary>
    [Inject]
    public PayCompletedSignal PayCompletedSignal { get; set; }

    /// <summary>
    /// Keyed by rId. An rId that is already present keeps its first entry, so reloading the list
    /// does not update a cached price or name.
    /// </summary>
    public Dictionary<int, ProductInfo> ProductDict = new Dictionary<int, ProductInfo>();

    private string payId;
    // Use this for initialization
    void Awake()
    {
        instance = this;
    }

    void Start ()
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
    }

    public void StartGetRechargeList()
    {
        StartCoroutine(GetRechargeList());
    }

    /// <summary>
    /// Yields each frame until the request finishes, then parses the reply.
    /// </summary>
    IEnumerator GetRechargeList()
    {
        string url = string.Format("{0}/buy/getRechargeList", AppPlayerData.MyHost);
        WWW www = new WWW(url, TalberexTools.instance.GetWWWForm());
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            var libjs = JsonMapper.ToObject(www.text);
            // A non-zero code goes to CatchError, and no store page is opened.
            int code = int.Parse(libjs["code"].ToString());
            if (code == 0)
            {
                var list = libjs["list"];
                if (list.Count == 0)
                {
                    print("充值列表为空");
                }
                // Each entry opens UIStore separately with its own Index; with three entries
                // ShowPage is called three times, with Index 0, 1 and 2.
                for (int i = 0; i < list.Count; i++)
                {
                    int rId = int.Parse(list[i]["rId"].ToString());
                    string name = list[i]["name"].ToString();              
                    int price = int.Parse(list[i]["price"].ToString());
                    print(">>>price" + price);
                    int count = 0;
                    // count and desc may be missing from an entry; missing ones stay 0 and empty.
                    if (list[i].ContainsKey("count"))
                    {
                        count = int.Parse(list[i]["count"].ToString());
                    }
                    string desc = string.Empty;
                    if (list[i].ContainsKey("desc"))
                    {
                        desc = list[i]["desc"].ToString();
                    }
                    int type = int.Parse(list[i]["type"].ToString());
                    var ShowUIStoreArgs = new ShowUIStoreArgs()
                    {
                        Index = i,
                        RId = rId,
                        Name = name,
                        Price = price,
                        Count = count,
                        Desc = desc
                    };
                    // Only type 2 entries set FirstID, and they set it to their own rId.
                    if (type == 2)
                    {
                        ShowUIStoreArgs.FirstID = rId;
                    }
                    if (!ProductDict.ContainsKey(rId))
                    {
                        ProductDict.Add(rId, new ProductInfo()
                        {
                            Name = name,
                            Price = price,
                            Count = count,
                            Desc = desc
                        });
                    }
                    FlappyUIPage.ShowPage<UIStore>(ShowUIStoreArgs);
                }
            }
            else
            {
                TalberexTools.instance.CatchError(code);
            }
        }
        else
        {
            // A transport error shows a tip page instead of the store.
            FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Pleaselogontothegameonline");
        }
        // Reached after each of the three branches, so the loading page closes whether the reply
        // succeeded, carried a server code, or failed in transport.
        FlappyUIPage.ClosePage<UILoading>();
    }

    public void StartApplyPayComplete(Product pd)
    {
        StartCoroutine(ApplyPayComplete(pd));
    }

    /// <summary>
    /// The body is the JSON from GetJsonData plus the receipt's Payload as receiptData, and the
    /// same JSON text is MD5-signed and passed to GetHeaders.
    /// </summary>
    IEnumerator ApplyPayComplete(Product pd)
    {
        string url = string.Format("{0}/buy/applyPayComplete", AppPlayerData.MyHost);
        var data = TalberexTools.instance.GetJsonData();
        var apple = JsonMapper.ToObject(pd.receipt);
        data["receiptData"] = apple["Payload"];
        print(apple["Payload"]);
        // The body bytes and the signature come from the same ToJson output, so a change to data
        // between these two lines would make them disagree.
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        var header = TalberexTools.instance.GetHeaders(sign);
        WWW www = new WWW(url, postBytes,header);
        while (!www.isDone)
        {
            yield return null;
        }

        if (www.error == null)
        {
            var libjs = JsonMapper.ToObject(www.text);
            int code = int.Parse(libjs["code"].ToString());
            if (code == 0)
            {
                // The reply is used only if the MD5 of its full text equals the AUTHORIZATION
                // response header. On a mismatch nothing happens, and CatchError is not called
                // either.
                string chsh = TalberexTools.instance.GetMD5(www.text);
                if (chsh.Equals(www.responseHeaders["AUTHORIZATION"]))
                {
                    int status = int.Parse(libjs["status"].ToString());
                    // Status 0 confirms the pending purchase with the store controller before the
                    // signal fires. Status 1 only logs, and the purchase stays pending.
                    if (status == 0)
                    {
                        //支付购买成功
                        CodelessIAPStoreListener.Instance.StoreController.ConfirmPendingPurchase(pd);
                        int gold = int.Parse(libjs["gold"].ToString());
                        if (libjs.ContainsKey("gift"))
                        {
                            int gift = int.Parse(libjs["gift"].ToString());
                        }
                        PayCompleted();
                    }
                    else if (status == 1) //内购支付订单号错误
                    {
                        print("支付订单号错误");
                    }
                }
            }
            else
            {
                TalberexTools.instance.CatchError(code);
            }
        }
    }

    public void StartGooglePayComplete(Product pd)
    {
        StartCoroutine(GooglePayComplete(pd));
    }

    /// <summary>
    /// Follows the same flow as ApplyPayComplete, except that the receipt's Payload is itself a
    /// JSON string. It is parsed a second time so its json and signature fields can be sent as
    /// purchasedata and datasignature.
    /// </summary>
    IEnumerator GooglePayComplete(Product pd)
    {
        string url = string.Format("{0}/buy/googlePayComplete", AppPlayerData.MyHost);
        var data = TalberexTools.instance.GetJsonData();
        var receipt = JsonMapper.ToObject(pd.receipt);
        var google = JsonMapper.ToObject(receipt["Payload"].ToString());
        data["purchasedata"] = google["json"];
        data["datasignature"] = google["signature"];
        print(string.Format("GooglePayComplete ID:{0}", pd.definition.id));
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        var header = TalberexTools.instance.GetHeaders(sign);
        WWW www = new WWW(url, postBytes, header);
        while (!www.isDone)
        {
            yield return null;
        }

        if (www.error == null)
        {
            var libjs = JsonMapper.ToObject(www.text);
            int code = int.Parse(libjs["code"].ToString());
            if (code == 0)
            {
                string chsh = TalberexTools.instance.GetMD5(www.text);
                // Uses the same check as ApplyPayComplete: a mismatch drops the reply without any
                // call.
                if (chsh.Equals(www.responseHeaders["AUTHORIZATION"]))
                {
                    int status = int.Parse(libjs["status"].ToString());
                    if (status == 0)
                    {
                        //支付购买成功
                        CodelessIAPStoreListener.Instance.StoreController.ConfirmPendingPurchase(pd);
                        int gold = int.Parse(libjs["gold"].ToString());
                        if (libjs.ContainsKey("gift"))
                        {
                            int gift = int.Parse(libjs["gift"].ToString());
                        }
                        PayCompleted();
                    }
                    else if (status == 1) //内购支付订单号错误
                    {
                        print("支付订单号错误");
                    }
                }
            }
            else
            {
                TalberexTools.instance.CatchError(code);
            }
        }
    }

    void PayCompleted()
    {
        PayCompletedSignal.Dispatch();
    }
}
