using System.Collections.Generic;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// The other players of the room: one row (OtherInfoUIView) for each other player of the room, with head and
/// wealth; an offline player's head is masked, a player who left is hidden, and coins fly to a
/// player's row when that player catches a fish.
/// </summary>
public class UIOthersInfoList : FlappyUIPage
{
    List<OtherInfoUIView> infoViews = new List<OtherInfoUIView>();

    /// <summary>
    /// The row of each shown player, by userid.
    /// </summary>
    Dictionary<int, OtherInfoUIView> infoDictionary = new Dictionary<int, OtherInfoUIView>();

    public UIOthersInfoList() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        Transform infos = transform.Find("Infos");
        for (int i = 0; i < infos.childCount; i++)
        {
            OtherInfoUIView view = infos.GetChild(i).GetComponent<OtherInfoUIView>();
            view.Init();
            infoViews.Add(view);
        }
    }

    /// <summary>
    /// data is the list of the other players in seat order; the rows left over are hidden.
    /// </summary>
    public override void Refresh()
    {
        List<UInfo> uInfos = data as List<UInfo>;
        infoDictionary.Clear();
        for (int i = 0; i < infoViews.Count; i++)
        {
            OtherInfoUIView view = infoViews[i];
            if (uInfos != null && i < uInfos.Count)
            {
                UInfo uInfo = uInfos[i];
                view.transform.localScale = Vector3.one;
                view.SetHead(AppPlayerData.GetHeadPic(uInfo.Userid));
                view.UpdateWealth(uInfo.Wealth);
                view.UpdateState(uInfo.State);
                infoDictionary[uInfo.Userid] = view;
            }
            else
            {
                view.UpdateState(3);
            }
        }
    }

    /// <summary>
    /// Another player's wealth or connection changed (state 1 online, 2 offline).
    /// </summary>
    public void UpdateOhersInfo(UInfo uInfo)
    {
        OtherInfoUIView view;
        if (uInfo != null && infoDictionary.TryGetValue(uInfo.Userid, out view))
        {
            view.UpdateWealth(uInfo.Wealth);
            view.UpdateState(uInfo.State);
        }
    }

    public void PlayerQuit(int userID)
    {
        OtherInfoUIView view;
        if (infoDictionary.TryGetValue(userID, out view))
        {
            view.UpdateState(3);
            infoDictionary.Remove(userID);
        }
    }

    /// <summary>
    /// Coins fly from the screen point of the caught fish to that player's row.
    /// </summary>
    public void FlutterCointToView(int userID, Vector3 from)
    {
        OtherInfoUIView view;
        if (infoDictionary.TryGetValue(userID, out view))
        {
            view.FlutterCoint(from);
        }
    }
}
