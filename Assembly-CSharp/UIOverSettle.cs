/*
 * Shows the settlement popup and fills its player rows. Awake collects one row per child of
 * Image/SettleInfos, keyed by child index from 0, and wires the rank and back buttons to named
 * handler events. Init ranks the users through the tools singleton and fills the rows in that
 * order. It highlights and plays the coin effect on the local player's row only, and hides the
 * rows left over. Refresh only requests the settlement audio.
 */
using DG.Tweening;
using Talberex;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Flappy.UI;

/// <summary>
/// 离线结算页面
/// </summary>
public class UIOverSettle : FlappyUIEventPage
{
    /// <summary>
    /// Keys run from 0 to the child count less one, so they line up with the indices of the sorted
    /// list in Init.
    /// </summary>
    Dictionary<int, OfflineSettlePlayerInfo> infoDictionary = new Dictionary<int, OfflineSettlePlayerInfo>(4);

    private Button btn_Comfirm;
    private Button btn_Rank;

    public UIOverSettle() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        this.btn_Rank = this.transform.Find("Image/btn_Rank").GetComponent<Button>();
        btn_Rank.onClick.AddListener(() => { this.Handle("ShowWealthRank"); });

        this.btn_Comfirm = this.transform.Find("Image/btn_Back").GetComponent<Button>();
        this.btn_Comfirm.onClick.AddListener(OnConfirmClick);

        var settleInfos = this.transform.Find("Image/SettleInfos").transform;
        for (int i = 0; i < settleInfos.transform.childCount; i++)
        {
            this.infoDictionary.Add(i, settleInfos.GetChild(i).GetComponent<OfflineSettlePlayerInfo>());
        }
    }

    public override void Refresh()
    {
        base.Handle("RequestPlayAudio", SourceType.Settle);
    }

    void OnConfirmClick()
    {
        base.Handle("ConfirmSettle");
    }

    public void Init(Users users)
    {
        if (users == null)
        {
            Debug.Log("UISettle Init users is null");
            return;
        }
        List<UInfo> sortInfos = SingletonMonoBehavioure<TalberexTools>.instance.UserSort(users);
        for (int i = 0; i < sortInfos.Count; i++)
        {
            this.infoDictionary[i].Init(sortInfos[i]);

            // Only the row whose user id equals the local player's gets the highlight and the coin
            // effect.
            bool isself = sortInfos[i].Userid == AppPlayerData.uinfo.Userid;
            if (isself)
            {
                this.infoDictionary[i].SetHighLight(isself);
                this.infoDictionary[i].CoinEffect(sortInfos[i]);
            }
        }

        // Rows past the last sorted user are hidden: with 2 sorted users and 4 rows, rows 2 and 3
        // are hidden.
        for (int i = sortInfos.Count; i < this.infoDictionary.Count; i++)
        {
            this.infoDictionary[i].Hide();
        }
    }
}
