using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Flappy.UI;

/// <summary>
/// 游戏内排行榜
/// </summary>
public class UIRankList : FlappyUIPage
{
    Users users;

    int myPlace;
    /// <summary>
    /// Keys start at 1 and match seat numbers, so infoDictionary[1] is the first child.
    /// </summary>
    Dictionary<int, RankInfo> infoDictionary = new Dictionary<int, RankInfo>(4);

    public UIRankList() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    [Inject]
    public RoomModel RoomModel
    {
        get;
        set;
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);
        for (int i = 0; i < this.transform.childCount; i++)
        {
            infoDictionary.Add(i + 1, this.transform.GetChild(i).GetComponent<RankInfo>());
        }
    }

    /// <summary>
    /// 重新刷新排行榜列表
    /// </summary>
    public void UpdateRank()
    {
        this.users = RoomModel.Users;
        if (users == null)
        {
            return;
        }

        List<UInfo> userList = new List<UInfo>();
        // Only seats that hold a player are ranked; empty seats are skipped.
        if (users.U1 != null) { userList.Add(users.U1); }
        if (users.U2 != null) { userList.Add(users.U2); }
        if (users.U3 != null) { userList.Add(users.U3); }
        if (users.U4 != null) { userList.Add(users.U4); }

        // Bubble sort by Wealth, highest first; equal wealth keeps seat order. For example wealths
        // 10, 30, 20 become 30, 20, 10.
        for (int i = 0; i < userList.Count - 1; i++)
        {
            for (int j = 0; j < userList.Count - 1 - i; j++)
            {
                if (userList[j].Wealth < userList[j + 1].Wealth)
                {
                    UInfo tempinfo = userList[j];
                    userList[j] = userList[j + 1];
                    userList[j + 1] = tempinfo;
                }
            }
        }
        // Rows are filled by rank, not by seat, so row 1 always shows the richest player.
        int rank = 1;
        foreach (var uinfo in userList)
        {
            this.infoDictionary[rank++].UpdateRankInfo(uinfo);
        }
    }

    /// <summary>
    /// 初始化排行信息
    /// </summary>
    /// <param name="place"></param>
    /// <param name="count"></param>
    public void InitRankList(int place, int count)
    {
        // A place of 0 means no seat was assigned, and then nothing is set up.
        if (place != 0)
        {
            this.myPlace = place;
            // Rows after the player count are hidden; with count 2 and four rows, rows 3 and 4 are
            // hidden.
            for (int i = count + 1; i <= this.infoDictionary.Count; i++)
            {
                this.infoDictionary[i].Hide();
            }
            UpdateRank();
        }
    }

    /// <summary>
    /// 更新自己的信息
    /// </summary>
    /// <param name="uinfo"></param>
    public void UpdateMyInfo(UInfo uinfo)
    {
        if (uinfo == null)
        {
            return;
        }
        // The new data is written back into the room model at the player's own seat, so the
        // re-sort below uses the new wealth.
        switch (myPlace)
        {
            case 1:
                this.RoomModel.Users.U1 = uinfo;
                this.infoDictionary[1].UpdateRankInfo(uinfo);
                break;
            case 2:
                this.RoomModel.Users.U2 = uinfo;
                this.infoDictionary[2].UpdateRankInfo(uinfo);
                break;
            case 3:
                this.RoomModel.Users.U3 = uinfo;
                this.infoDictionary[3].UpdateRankInfo(uinfo);
                break;
            case 4:
                this.RoomModel.Users.U4 = uinfo;
                this.infoDictionary[4].UpdateRankInfo(uinfo);
                break;
            default:
                Debug.Log("myPlace" + myPlace);
                break;
        }
        UpdateRank();
    }
    /// <summary>
    /// 更新他人数据
    /// </summary>
    /// <param name="place"></param>
    /// <param name="uinfo"></param>
    public void UpdateOhersInfo(int place, UInfo uinfo)
    {
        // The rows are ordered by wealth, not by seat, so the new data goes into the room model at
        // that seat and the rows are ranked again.
        this.SetSeat(place, uinfo);
        UpdateRank();
    }

    /// <summary>
    /// 玩家退出游戏
    /// </summary>
    /// <param name="place"></param>
    public void PlayerQuit(int place)
    {
        // Rows are ordered by wealth, not by seat: the seat is emptied in the room model, the rows
        // are ranked again without the quitter, and the row left over after them is hidden.
        this.SetSeat(place, null);
        UpdateRank();
        for (int i = this.RoomModel.GetRoomUserCount() + 1; i <= this.infoDictionary.Count; i++)
        {
            this.infoDictionary[i].Hide();
        }
    }

    /// <summary>
    /// Puts a player (null for none) into the room model's seat of that number.
    /// </summary>
    void SetSeat(int place, UInfo uinfo)
    {
        switch (place)
        {
            case 1:
                this.RoomModel.Users.U1 = uinfo;
                break;
            case 2:
                this.RoomModel.Users.U2 = uinfo;
                break;
            case 3:
                this.RoomModel.Users.U3 = uinfo;
                break;
            case 4:
                this.RoomModel.Users.U4 = uinfo;
                break;
        }
    }

}
