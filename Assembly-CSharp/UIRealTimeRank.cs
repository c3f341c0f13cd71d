/*
 * Shows a live wealth ranking. Awake keys each child row by its index from 0. UpdateRank sorts the
 * given users by wealth, highest first, writes them into rows 0, 1 and on, and highlights the
 * local player. FlutterCointToView plays the coin animation on the row whose userID matches.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// 游戏内财富排行榜
/// </summary>
public class UIRealTimeRank : FlappyUIPage
{

    Dictionary<int, RealtimeRankInfo> infoDictionary = new Dictionary<int, RealtimeRankInfo>();

    public UIRealTimeRank() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            infoDictionary.Add(i, this.transform.GetChild(i).GetComponent<RealtimeRankInfo>());
        }
    }

    public override void Refresh()
    {
        this.UpdateRank(data as List<UInfo>);
    }

    /// <summary>
    /// 重新刷新排行榜列表
    /// </summary>
    public void UpdateRank(List<UInfo> uInfos)
    {
        // OrderByDescending builds a new list, so the caller's list keeps its order; wealths 5,
        // 20, 10 land in rows 0, 1, 2 as 20, 10, 5.
        uInfos = uInfos.OrderByDescending(info => info.Wealth).ToList();
        for (int i = 0; i < uInfos.Count; i++)
        {
            this.infoDictionary[i].UpdateRankInfo(uInfos[i]);
            this.infoDictionary[i].SetHightLight(uInfos[i].Userid == AppPlayerData.uinfo.Userid);
        }
    }

    public void FlutterCointToView(int userID, Vector3 from)
    {
        foreach (var item in this.infoDictionary)
        {
            if (item.Value.userID == userID)
            {
                item.Value.FlutterCoint(from);
                return;
            }
        }
        Debug.Log("================================userID is not exist:" + userID);
    }

}
