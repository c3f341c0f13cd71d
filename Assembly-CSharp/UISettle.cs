/*
 * Shows the end-of-round results and the confirm, rewarded-video and recharge buttons. Awake must
 * run first: it injects the signals, wires the buttons and maps each child SettlePlayerInfo to a
 * place number. Init fills those places from the sorted users, PlayerReady and ResetPlayerState
 * set their ready marks, and GameCountdown updates the timer and closes the page at zero.
 * GameFinish switches the page to its game-over state, and Refresh switches it back.
 */
using Flappy.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.context.impl;
using UniRx;

public class UISettle : FlappyUIEventPage
{
    Button btn_Comfirm;
    Transform PlayInfo;
    Text Tip, timeTip, txt_Comfirm;
    Button _btn_Video, _btn_Recharge;

    Text buttonText;
    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public UISettleConfirmSignal UISettleConfirmSignal { get; set; }

    [Inject]
    public PlayADSignal PlayADSignal { get; set; }

    /// <summary>
    /// The 4 is only an initial capacity; the real slot count is the number of SettleInfos
    /// children.
    /// </summary>
    Dictionary<int, SettlePlayerInfo> infoDictionary = new Dictionary<int, SettlePlayerInfo>(4);
    private GameObject gameOverObj;

    public UISettle() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        // Injection is done by hand because the page is not created by the injection context.
        CrossContext context = (strange.extensions.context.impl.CrossContext)Context.firstContext;
        // The signal properties used by the button handlers stay null until this call fills them.
        context.injectionBinder.injector.Inject(this);

        btn_Comfirm = transform.Find("Image/Button").GetComponent<Button>();
        btn_Comfirm.onClick.AddListener(OnUISettleConfirm);
        buttonText = btn_Comfirm.GetComponentInChildren<Text>();

        _btn_Video = transform.Find("Image/btn_Video").GetComponent<Button>();
        _btn_Video.onClick.AddListener(() =>
        {
            PlayADSignal.Dispatch();
        });
        _btn_Recharge = transform.Find("Image/btn_Recharge").GetComponent<Button>();
        _btn_Recharge.onClick.AddListener(() =>
        {
            Buy.instance.StartGetRechargeList();
        });

        PlayInfo = transform.Find("Image/SettleInfos").transform;
        for (int i = 0; i < PlayInfo.transform.childCount; i++)
        {
            // Slots are keyed from 1 upward in child order, matching finishing places.
            infoDictionary.Add(i + 1, PlayInfo.GetChild(i).GetComponent<SettlePlayerInfo>());
        }
        gameOverObj = transform.Find("obj_GameOver").gameObject;
        Tip = transform.Find("Tip").GetComponentInChildren<Text>();
        timeTip = transform.Find("Image/Text").GetComponent<Text>();
    }

    public override void Refresh()
    {
        // Closes the auto panel only when one exists, so results are not hidden behind it.
        if (PanelAuto.instance)
        {
            PanelAuto.instance.OnButtonClose();
        }
        // Restores the "Prepare" label and hides the game-over object, undoing what GameFinish
        // sets.
        buttonText.text = LanguageMgr.instance.GetText("Prepare");
        gameOverObj.SetActive(false);
    }

    private void OnUISettleConfirm()
    {
        UISettleConfirmSignal.Dispatch();
    }

    public void GameFinish()
    {
        // The countdown text is cleared because no further round is starting.
        timeTip.text = string.Empty;
        Tip.text = LanguageMgr.instance.GetText("tips3002");
        gameOverObj.SetActive(true);
        buttonText.text = LanguageMgr.instance.GetText("Return");
        foreach (SettlePlayerInfo subInfo in infoDictionary.Values)
        {
            subInfo.HideState();
        }
    }

    public void Init(Users users)
    {
        if (users == null)
        {
            Debug.Log("UISettle Init users is null");
            return;
        }
        // The list order from UserSort decides which slot, and so which place, each user gets.
        List<UInfo> userList = Talberex.SingletonMonoBehavioure<TalberexTools>.instance.UserSort(users);
        int place = 1;
        foreach (UInfo userInfo in userList)
        {
            // Places are filled in sorted order; more users than slots throws a missing key
            // exception.
            infoDictionary[place++].Init(userInfo);
        }
        // Slots beyond the number of users are hidden.
        for (int i = userList.Count + 1; i <= infoDictionary.Count; i++)
        {
            // With 2 users and 4 slots, the loop starts at 3 and hides slots 3 and 4.
            infoDictionary[i].Hide();
        }
        Tip.text = LanguageMgr.instance.GetText("tips3001");
        Handle("RequestPlayAudio", SourceType.Settle);
    }

    public void PlayerReady(int userid)
    {
        foreach (SettlePlayerInfo subInfo in infoDictionary.Values)
        {
            // Matches against the id each slot received in Init; if no slot matches, nothing
            // changes.
            if (subInfo.userid == userid)
            {
                subInfo.ReadyState(true);
                // Stops at the first slot with a matching id.
                break;
            }
        }
    }

    public void ResetPlayerState()
    {
        foreach (SettlePlayerInfo subInfo in infoDictionary.Values)
        {
            subInfo.ReadyState(false);
        }
    }

    public void GameCountdown(int cd)
    {
        if (timeTip)
        {
            // The tips3004 text is a format string that receives the remaining seconds as its {0}
            // argument.
            timeTip.text = string.Format(LanguageMgr.instance.GetText("tips3004"), cd);
        }
        // The page closes itself when the countdown reaches 0.
        if (cd == 0)
        {
            Hide();
        }
    }
}
