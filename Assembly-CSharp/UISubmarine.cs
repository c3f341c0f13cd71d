/*
 * Shows a waiting room for a submarine game. Awake maps each child under PlayerInfos to a seat
 * number starting at 1. CreateMyRoom puts the local user in seat 1, hides the other seats and
 * shows the room id padded to four digits inside the localized "title8" text. PlayerJoin fills a
 * seat by number, and closing sends CancelSubmarineCreate through Handle before hiding.
 */
using Flappy.UI;
using strange.extensions.context.impl;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubmarine : FlappyUIEventPage
{
    Transform PlayerInfos;
    Button btn_Close;
    Text txt_SubmarineID;

    /// <summary>
    /// The 4 is only the starting capacity; the real seat count is the number of PlayerInfos
    /// children.
    /// </summary>
    Dictionary<int, RoomDetailedInfo> infoDictionary = new Dictionary<int, RoomDetailedInfo>(4);
    public UISubmarine() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        PlayerInfos = transform.Find("img_bg/PlayerInfos").transform;
        for (int i = 0; i < PlayerInfos.transform.childCount; i++)
        {
            // Keys run from 1 to childCount, so a seat number outside that range throws
            // KeyNotFoundException in PlayerJoin.
            infoDictionary.Add(i + 1, PlayerInfos.transform.GetChild(i).GetComponent<RoomDetailedInfo>());
        }

        //退出按钮事件
        btn_Close = transform.Find("img_bg/btn_Close").GetComponent<Button>();
        btn_Close.onClick.AddListener(OnClickClose);

        txt_SubmarineID = transform.Find("img_bg/img_SubmarineID_bg/txt_SubmarineID").transform.GetComponent<Text>();
    }

    private void OnClickClose()
    {
        Handle("CancelSubmarineCreate", null);
        Hide();
    }

    public void CreateMyRoom(UInfo user, int submarineID)
    {
        if (user != null)
        {
            infoDictionary[1].Init(user);
        }
        string submarineIndex = submarineID.ToString();
        // Zeros are added in front up to four digits: 7 gives "0007" and 123 gives "0123". Ids of
        // four or more digits are left unchanged because the count is zero or negative.
        int missingDigits = 4 - submarineIndex.Length;
        for (int i = 0; i < missingDigits; i++)
        {
            submarineIndex = "0" + submarineIndex;
        }
        txt_SubmarineID.text = string.Format(LanguageMgr.instance.GetText("title8"), submarineIndex);
        // This relies on the keys being contiguous from 1, which the Awake loop ensures.
        for (int i = 2; i <= infoDictionary.Count; i++)
        {
            infoDictionary[i].Hide();
        }
    }

    public void PlayerJoin(int place, UInfo uInfo)
    {
        infoDictionary[place].Init(uInfo);
    }
}
