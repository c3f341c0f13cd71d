/*
 * Waiting-room page shown before a multiplayer game starts. Awake injects models and signals, keys
 * one RoomDetailedInfo row per PlayerInfos child by seat from 1, and wires the buttons. It also
 * subscribes to the RoomSet round-count event so the cost shows on the start button. JoinRoom
 * fills the seats from Users and gives settings control and the start button only when seat 1
 * holds the local player. It also requests the game scene when seat 1 carries a used Result.
 * PlayerJoin and PlayerQuit change single seats, and GameCountdown shows the countdown and removes
 * the close button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using strange.extensions.context.impl;
using Flappy.UI;

/// <summary>
/// 玩家待开始页面
/// </summary>
public class UIRoom : FlappyUIPage
{
    Text txt_ConsumePearl;

    Transform PlayerInfos;
    Button btn_Tranning;
    Button btn_Close;
    Text txt_RoomId;
    Button btn_Start;
    Button btn_ShareRoomID;
    public RoomSet roomSet;
    /// <summary>
    /// Keys are seat numbers from 1 to the child count, matching U1 to U4 in Users.
    /// </summary>
    Dictionary<int, RoomDetailedInfo> infoDictionary = new Dictionary<int, RoomDetailedInfo>(4);
    Text Tip;

    public UIRoom() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    [Inject]
    public ExitRoomSignal RequestExitRoomSignal
    {
        get;
        set;
    }

    [Inject]
    public RequestLoadSceneSignal RequestLoadScene
    {
        get;
        set;
    }

    [Inject]
    public RoomModel RoomModel
    {
        get;
        set;
    }

    [Inject]
    public GameModel GameModel
    {
        get;
        set;
    }

    [Inject]
    public StartFishingSignal StartFishingSignal
    {
        get;
        set;
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);
        this.btn_Tranning = this.transform.Find("img_bg/btn_Tranning").GetComponent<Button>();
        this.btn_Tranning.onClick.AddListener(OnClickTranning);
        this.PlayerInfos = this.transform.Find("img_bg/PlayerInfos").transform;
        for (int i = 0; i < this.PlayerInfos.transform.childCount; i++)
        {
            this.infoDictionary.Add(i + 1, this.PlayerInfos.transform.GetChild(i).GetComponent<RoomDetailedInfo>());
        }
        this.btn_Start = this.transform.Find("img_bg/btn_Controller/btn_Start").GetComponent<Button>();
        this.btn_Start.onClick.AddListener(OnClickStart);
        this.btn_Close = this.transform.Find("img_bg/btn_Close").GetComponent<Button>();
        this.btn_Close.onClick.AddListener(OnClickClose);
        this.txt_RoomId = this.transform.Find("img_bg/img_RoomID/RoomId").transform.GetComponent<Text>();
        this.btn_ShareRoomID = this.transform.Find("img_bg/btn_Controller/ButtonShareRoomID").GetComponent<Button>();
        this.btn_ShareRoomID.onClick.AddListener(this.OnButtonShareRoomID);
        this.txt_ConsumePearl = this.transform.Find("img_bg/btn_Controller/btn_Start/img_Pearl_bg").GetComponentInChildren<Text>();
        this.roomSet = this.transform.GetComponentInChildren<RoomSet>();

        this.roomSet.Init();
        this.roomSet.RoundCountChange += this.OnRoundCountChange;

        this.Tip = this.transform.Find("Tip").GetComponentInChildren<Text>();

    }

    public static string GAMECOUNTDOWN = "GameCountdown";


    public override void Refresh()
    {
        // Each show resets the room settings to a count of 1 with isAR true; JoinRoom passes the
        // room's own values instead.
        this.InitRoomSet(1, true);
    }

    private void OnClickClose()
    {
        this.RequestExitRoomSignal.Dispatch();
        this.Hide();
    }

    private void OnClickTranning()
    {
        // Leaves the room first, then sends OnQuickGameBoxClick up the hierarchy, to any component
        // on this object or a parent that has a method of that name.
        this.OnClickClose();
        this.gameObject.SendMessageUpwards("OnQuickGameBoxClick");
    }

    public void OnClickStart()
    {
        // At least two players are needed to start; with one, a flying tip is shown instead.
        // QuickGameFlag is cleared before the signal is dispatched.
        if (this.RoomModel.GetRoomUserCount() > 1)
        {
            this.RoomModel.QuickGameFlag = false;
            this.StartFishingSignal.Dispatch();
        }
        else
        {
            ShowPage<UITipsKeyFlyAway>("Twoormorepeoplecanstartthegame");
        }
    }

    public void CreateMyRoom(Users users)
    {
        // A new room has only seat 1 filled, so seats 2 and up are hidden below.
        if (users.U1 != null)
        {
            this.infoDictionary[1].Init(users.U1);
        }

        // Unlike JoinRoom, this passes the room id to the title8 format without zero padding.
        this.txt_RoomId.text = string.Format(LanguageMgr.instance.GetText("title8"), this.RoomModel.RoomID);
        for (int i = 2; i <= this.infoDictionary.Count; i++)
        {
            this.infoDictionary[i].Hide();
        }
        this.btn_Start.gameObject.SetActive(true);
        this.SetInteraction(true);
        this.Tip.text = string.Format("{0}", LanguageMgr.instance.GetText("tips14"));
    }

    /// <summary>
    /// place is a seat number from 1; a number outside the row keys throws KeyNotFoundException.
    /// </summary>
    public void PlayerQuit(int place)
    {
        this.infoDictionary[place].Hide();
    }

    public void PlayerJoin(int place, UInfo uInfo)
    {
        this.infoDictionary[place].Init(uInfo);
    }

    /// <summary>
    /// 进不同的房间收到的数据不一样
    /// </summary>
    /// <param name="users"></param>
    /// <param name="roomid"></param>
    public void JoinRoom(Users users, int roomid, int count, bool isAR)
    {

        if (users.U1 != null)
        {
            Result res = users.U1.Result;
            // When seat 1's Result exists and has use set, the page hides and the Game scene is
            // requested; the code below still runs and fills the seats.
            if (res != null && res.use)
            {
                this.Hide();
                this.RequestLoadScene.Dispatch("Game");
            }
            this.infoDictionary[1].Init(users.U1);

            // Only the player in seat 1 gets the room settings, the start button and the tips14
            // text; any other player sees tips24 and cannot change the settings.
            if (users.U1.Userid == AppPlayerData.uinfo.Userid)
            {
                this.SetInteraction(true);
                this.btn_Start.gameObject.SetActive(true);
                this.Tip.text = string.Format("{0}", LanguageMgr.instance.GetText("tips14"));
            }
            else
            {
                this.SetInteraction(false);
                this.btn_Start.gameObject.SetActive(false);
                this.Tip.text = string.Format("{0}", LanguageMgr.instance.GetText("tips24"));
            }
        }
        // A seat counts as empty when its UInfo is null or its Userid is 0; the same test decides
        // which seats are hidden at the end.
        if (users.U2 != null && users.U2.Userid != 0)
        {
            this.infoDictionary[2].Init(users.U2);
        }
        if (users.U3 != null && users.U3.Userid != 0)
        {
            this.infoDictionary[3].Init(users.U3);
        }
        if (users.U4 != null && users.U4.Userid != 0)
        {
            this.infoDictionary[4].Init(users.U4);
        }
        string roomID = roomid.ToString();

        // Pads the id on the left with zeros to four digits, so 42 becomes 0042; with four or more
        // digits i is 0 or less and nothing is added.
        for (int i = (4 - roomID.Length), j = 0; j < i; j++)
        {
            roomID = "0" + roomID;
        }

        this.txt_RoomId.text = string.Format(LanguageMgr.instance.GetText("title8"), roomID);

        this.InitRoomSet(count, isAR);

        // Hides the seats that hold no player, wherever they are: with seat 2 empty and seat 3
        // filled, seat 2 is hidden and seat 3 stays shown.
        for (int i = 1; i <= this.infoDictionary.Count; i++)
        {
            // Seat numbers above 3 all map to U4.
            UInfo user = i == 1 ? users.U1 : i == 2 ? users.U2 : i == 3 ? users.U3 : users.U4;
            if (user == null || user.Userid == 0)
            {
                this.infoDictionary[i].Hide();
            }
        }
    }

    public void InitRoomSet(int count, bool isAR)
    {
        this.roomSet.InitRoomSet(count, isAR);
    }

    private void SetInteraction(bool isInteraction)
    {
        this.roomSet.SetInteraction(isInteraction);
    }
    void OnRoundCountChange(int roundCount)
    {
        // The start button shows the round count as its cost text.
        this.txt_ConsumePearl.text = roundCount.ToString();
    }

    void OnButtonShareRoomID()
    {
    } 

    public void GameCountdown(int cd)
    {
        // Unity's object truth test is false for null or destroyed objects, so each step is
        // skipped when its target is missing. tips20 is formatted with the seconds left.
        if (LanguageMgr.instance && this.Tip != null)
        {
            this.Tip.text = string.Format(LanguageMgr.instance.GetText("tips20"), cd);
        }
        if (this.btn_Close)
        {
            this.btn_Close.gameObject.SetActive(false);
        }
    }
}
