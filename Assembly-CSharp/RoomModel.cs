/*
 * Room state for up to four seats, U1 to U4, inside a Users object, plus fish info keyed by fish
 * ID. Initialize counts occupied seats and finds the local player's seat. It replaces
 * AppPlayerData.uinfo with that seat's object, so later changes to the seat are seen through both
 * references. The query methods scan seats in order U1 to U4. UserReady, SetRoomUsersReady and
 * UpdateResult change seat objects in place. GameStart brings up fish, guns, the game page and the
 * camera for myPlace. ClearRoomInfo swaps in a new Users object and a new fish dictionary.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Flappy.UI;

public class RoomModel
{
    public int RoomID;
    /// <summary>
    /// Number of seats that hold a nonzero Userid; set only by Initialize.
    /// </summary>
    public int count;
    /// <summary>
    /// Seat number, 1 to 4, of the local player. Initialize does not reset it, so it keeps its old
    /// value if the local user is not seated.
    /// </summary>
    public int myPlace;
    public Users LastRoundUsers = new Users();
    public Users Users = new Users();
    public Dictionary<int, FishInfo> fishInfoDictionary = new Dictionary<int, FishInfo>();
    public bool isAR = true;
    public int RoundCount = 1;

    [Inject]
    public GameModel GameModel { get; set; }

    public void Initialize()
    {
        Debug.Log("Room id:" + RoomID);
        // A seat counts only when its object exists and its Userid is nonzero. For example, U1 and
        // U3 filled, U2 null and U4 with Userid 0 give count 2.
        count = 0;
        if (Users.U1 != null && Users.U1.Userid != 0)
        {
            if (Users.U1.Userid == AppPlayerData.uinfo.Userid)
            {
                myPlace = 1;
                // From here on, AppPlayerData.uinfo and the seat are the same object, so
                // UpdateResult changes are seen through both.
                AppPlayerData.uinfo = Users.U1;
            }

            count++;
        } 

        if (Users.U2 != null && Users.U2.Userid != 0)
        {
            if (Users.U2.Userid == AppPlayerData.uinfo.Userid)
            {
                myPlace = 2;
                AppPlayerData.uinfo = Users.U2;
            }

            count++;
        }

        if (Users.U3 != null && Users.U3.Userid != 0)
        {
            if (Users.U3.Userid == AppPlayerData.uinfo.Userid)
            {
                myPlace = 3;
                AppPlayerData.uinfo = Users.U3;
            }

            count++;
        }

        if (Users.U4 != null && Users.U4.Userid != 0)
        {
            if (Users.U4.Userid == AppPlayerData.uinfo.Userid)
            {
                myPlace = 4;
                AppPlayerData.uinfo = Users.U4;
            }

            count++;
        }
    }

    //获取房间的人的UserID
    public List<int> GetUserIDs()
    {
        // Unlike Initialize, this keeps seats whose Userid is 0, in seat order.
        List<int> userIDs = new List<int>();
        if (Users.U1 != null)
        {
            userIDs.Add(Users.U1.Userid);
        }
        if (Users.U2 != null)
        {
            userIDs.Add(Users.U2.Userid);
        }
        if (Users.U3 != null)
        {
            userIDs.Add(Users.U3.Userid);
        }
        if (Users.U4 != null)
        {
            userIDs.Add(Users.U4.Userid);
        }

        return userIDs;
    }

    public List<UInfo> GetOherUserInfos()
    {
        List<UInfo> uInfos = new List<UInfo>();
        // Null seats and the seat matching the local Userid are skipped; the rest stay in seat
        // order.
        if (Users.U1 != null && Users.U1.Userid != AppPlayerData.uinfo.Userid)
        {
            uInfos.Add(Users.U1);
        }
        if (Users.U2 != null && Users.U2.Userid != AppPlayerData.uinfo.Userid)
        {
            uInfos.Add(Users.U2);
        }
        if (Users.U3 != null && Users.U3.Userid != AppPlayerData.uinfo.Userid)
        {
            uInfos.Add(Users.U3);
        }
        if (Users.U4 != null && Users.U4.Userid != AppPlayerData.uinfo.Userid)
        {
            uInfos.Add(Users.U4);
        }
        return uInfos;
    }

    public UInfo GetUInfo(int userID)
    {
        // Returns the first seat, in order, with this Userid. With no match it logs an error and
        // returns null, so callers must handle null.
        if (Users.U1 != null && Users.U1.Userid == userID)
        {
            return Users.U1;
        }
        if (Users.U2 != null && Users.U2.Userid == userID)
        {
            return Users.U2;
        }
        if (Users.U3 != null && Users.U3.Userid == userID)
        {
            return Users.U3;
        }
        if (Users.U4 != null && Users.U4.Userid == userID)
        {
            return Users.U4;
        }
        Debug.LogError(" ======================================No user" + userID);
        return null;
    }

    /// <summary>
    /// 获取当前房间内的人数数据
    /// </summary>
    /// <returns></returns>
    public List<UInfo> GetUserInfoList()
    {
        // Includes every non-null seat, even ones with Userid 0.
        List<UInfo> uInfos = new List<UInfo>();
        if (Users.U1 != null)
        {
            uInfos.Add(Users.U1);
        }
        if (Users.U2 != null)
        {
            uInfos.Add(Users.U2);
        }
        if (Users.U3 != null)
        {
            uInfos.Add(Users.U3);
        }
        if (Users.U4 != null)
        {
            uInfos.Add(Users.U4);
        }
        return uInfos;
    }

    public bool QuickGameFlag
    {
        get
        {
            // Stored as 1 or 0; any other stored value reads as false.
            return PlayerPrefs.GetInt("quickGameFlag", 0) == 1;
        }
        set
        {
            PlayerPrefs.SetInt("quickGameFlag", value ? 1 : 0);
        }
    }

    /// <summary>
    /// 有人准备比赛
    /// </summary>
    /// <param name="userID"></param>
    public void UserReady(int userID)
    {
        // Every seat whose Userid matches is set to Ready 1; with no match nothing changes.
        if (Users.U1 != null && Users.U1.Userid == userID)
        {
            Users.U1.Ready = 1;
        }
        if (Users.U2 != null && Users.U2.Userid == userID)
        {
            Users.U2.Ready = 1;
        }
        if (Users.U3 != null && Users.U3.Userid == userID)
        {
            Users.U3.Ready = 1;
        }
        if (Users.U4 != null && Users.U4.Userid == userID)
        {
            Users.U4.Ready = 1;
        }
    }

    public void AllUserResetReadyState()
    {
        SetRoomUsersReady(0);
    }

    /// <summary>
    /// 更新UserInfo的数据
    /// </summary>
    /// <param name="resultUserInfos"></param>
    public void UpdateResult(Users resultUserInfos)
    {
        // Fields are copied into the existing seat objects, which must be non-null wherever the
        // result seat is non-null. Because the objects are not replaced, references taken earlier
        // see the new values.
        if (resultUserInfos.U1 != null)
        {
            Users.U1.Userid = resultUserInfos.U1.Userid;
            Users.U1.Wealth = resultUserInfos.U1.Wealth;
            Users.U1.Bullet = resultUserInfos.U1.Bullet;
            Users.U1.Score = resultUserInfos.U1.Score;
            Users.U1.ScoreTotal = resultUserInfos.U1.ScoreTotal;
        }

        if (resultUserInfos.U2 != null)
        {
            Users.U2.Userid = resultUserInfos.U2.Userid;
            Users.U2.Wealth = resultUserInfos.U2.Wealth;
            Users.U2.Bullet = resultUserInfos.U2.Bullet;
            Users.U2.Score = resultUserInfos.U2.Score;
            Users.U2.ScoreTotal = resultUserInfos.U2.ScoreTotal;
        }

        if (resultUserInfos.U3 != null)
        {
            Users.U3.Userid = resultUserInfos.U3.Userid;
            Users.U3.Wealth = resultUserInfos.U3.Wealth;
            Users.U3.Bullet = resultUserInfos.U3.Bullet;
            Users.U3.Score = resultUserInfos.U3.Score;
            Users.U3.ScoreTotal = resultUserInfos.U3.ScoreTotal;
        }

        if (resultUserInfos.U4 != null)
        {
            Users.U4.Userid = resultUserInfos.U4.Userid;
            Users.U4.Wealth = resultUserInfos.U4.Wealth;
            Users.U4.Bullet = resultUserInfos.U4.Bullet;
            Users.U4.Score = resultUserInfos.U4.Score;
            Users.U4.ScoreTotal = resultUserInfos.U4.ScoreTotal;
        }
    }

    public void InitFishs(List<FishInfo> fishInfoList)
    {
        // The dictionary is rebuilt from scratch. Duplicates keep their first entry and log; for
        // example, IDs 3, 5, 3 give keys 3 and 5, and the second 3 is logged.
        fishInfoDictionary.Clear();
        foreach (var item in fishInfoList)
        {
            if (!fishInfoDictionary.ContainsKey(item.FishId))
            {
                fishInfoDictionary.Add(item.FishId, item);
            }
            else
            {
                Debug.Log("已经存在" + item.FishId);
            }
        }

        // Fish are created here only in the Game scene; otherwise GameStart creates them later.
        if (SceneManager.GetActiveScene().name.Equals("Game"))
        {
            Fishs.instance.CreateAllFish();
        }
    }

    public void ClearRoomInfo()
    {
        // New instances replace the old ones, so code still holding the old dictionary or Users
        // keeps the old contents. RoomID, count and myPlace are left unchanged.
        fishInfoDictionary = new Dictionary<int, FishInfo>();
        Users = new Users();
        Debug.Log("房间信息清理完成...");
    }

    public void GameStart()
    {
        // Order: fish initialised, created and started moving, then guns initialised, then the
        // game page told to start, and finally the camera set for myPlace.
        Fishs.instance.Init();
        Fishs.instance.CreateAllFish();
        Fishs.instance.AllFishStartMove();
        Guns.instance.Init();
        FlappyUIPage.CallPageMethod<UIGame>("GameStart");

        SmaterView.instance.InitCamera(myPlace);
    }

    public int GetRoomUserCount()
    {
        // Counts non-null seats, including Userid 0, so it can be higher than the count field; for
        // example, a U4 with Userid 0 counts here but not there.
        int count = 0;
        if (Users.U1 != null)
        {
            count++;
        }
        if (Users.U2 != null)
        {
            count++;
        }
        if (Users.U3 != null)
        {
            count++;
        }
        if (Users.U4 != null)
        {
            count++;
        }
        return count;
    }

    public void SetRoomUsersReady(int state)
    {
        // Sets Ready to state on every non-null seat.
        if (Users.U1 != null)
        {
            Users.U1.Ready = state;
        }
        if (Users.U2 != null)
        {
            Users.U2.Ready = state;
        }
        if (Users.U3 != null)
        {
            Users.U3.Ready = state;
        }
        if (Users.U4 != null)
        {
            Users.U4.Ready = state;
        }
    }
}
