/*
 * Holds completed in-app purchases until the player is logged in, then forwards them. Start
 * injects dependencies and subscribes to the IAP listener on the TalberexTools singleton. A
 * completed purchase is queued and the loading page closed; a failed one is logged and the page
 * closed. Once user info with a nonzero id and a nickname exists, Update hands queued products to
 * Buy.instance, one per frame.
 */
using System.Collections;
using System.Collections.Generic;
using Talberex;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using Flappy.UI;

/// <summary>
/// 集成第三方SDK
/// </summary>
public class SDKMgr : MonoBehaviour
{
    public static SDKMgr instance;

    [HideInInspector]
    public  bool WXAppInstalled = true;

    public Area area = Area.China;

    Queue<Product> Queue_Product = new Queue<Product>();

    List<string> perms = new List<string>() { "public_profile", "email"};

    [Inject]
    public LobbyModel LobbyModel { get; set; }

    [Inject]
    public JoinRoomSignal JoinRoomSignal { get; set; }

    void Awake()
    {
        // Static handle to the most recently awakened instance.
        instance = this;
    }

    void Start()
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);

        //完成购买流程
        Talberex.SingletonMonoBehavioure<TalberexTools>.instance.GetComponent<IAPListener>().onPurchaseComplete.AddListener((Product pd) => {

            // The purchase is only queued here; Update completes it once user data is present.
            Queue_Product.Enqueue(pd);
            FlappyUIPage.ClosePage<UILoading>();

        });

        Talberex.SingletonMonoBehavioure<TalberexTools>.instance.GetComponent<IAPListener>().onPurchaseFailed.AddListener((Product pd, PurchaseFailureReason reason) => {

            UnityEngine.Debug.Log("------------------------------------pd.transactionID"+pd.transactionID);
            UnityEngine.Debug.Log("------------------------------------pd.definition"+pd.definition);
            UnityEngine.Debug.Log("------------------------------------reason"+ reason);

            FlappyUIPage.ClosePage<UILoading>();

        });
    }

    void Update()
    {
        // With no user info yet, queued purchases wait for a later frame.
        if (AppPlayerData.uinfo == null) {
            return;
        }

        //本地补单项目
        if ( AppPlayerData.uinfo.Userid != 0 && !string.IsNullOrEmpty(AppPlayerData.uinfo.Nickname) && Queue_Product.Count > 0) {
            print(">>>DequeuePurchase");

            Buy.instance.StartGooglePayComplete(Queue_Product.Dequeue());
        }
    }

    public void FbLogin()
    {
        UnityEngine.Debug.Log("FbLogin");
    }
}
