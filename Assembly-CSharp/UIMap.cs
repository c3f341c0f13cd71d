using System.Collections.Generic;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// The mini map: the map camera's picture (MiniMapSupport), a turning radar scan, and the view
/// direction of each player of the room, drawn from the middle of the map.
/// </summary>
public class UIMap : FlappyUIPage
{
    /// <summary>
    /// Method names for CallPageMethod: UpdateSelfView(int angle) and
    /// UpdateOtherPlayerView(int userID, int angle).
    /// </summary>
    public static string UPDATE_SELF_VIEW = "UpdateSelfView";
    public static string UPDATE_OTHER_PLAYER_VIEW = "UpdateOtherPlayerView";

    Transform Scan;
    Transform ScanLine;
    int scanSpeed;
    int scanLineSpeed;
    bool isScan;

    List<Transform> views = new List<Transform>();

    /// <summary>
    /// The view mark of each player, by userid.
    /// </summary>
    Dictionary<int, Transform> viewDictionary = new Dictionary<int, Transform>();
    Transform selfView;

    public UIMap() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        Scan = transform.Find("img_Map/Scan");
        ScanLine = transform.Find("img_Map/ScanLine");
        Transform viewsParent = transform.Find("img_Map/Views");
        for (int i = 0; i < viewsParent.childCount; i++)
        {
            views.Add(viewsParent.GetChild(i));
        }
    }

    /// <summary>
    /// data is the userids of the room in seat order; view mark i belongs to the i-th of them and
    /// the marks left over are hidden.
    /// </summary>
    public override void Refresh()
    {
        List<int> userIDs = data as List<int>;
        viewDictionary.Clear();
        selfView = null;
        for (int i = 0; i < views.Count; i++)
        {
            if (userIDs != null && i < userIDs.Count)
            {
                views[i].localScale = Vector3.one;
                viewDictionary[userIDs[i]] = views[i];
                if (userIDs[i] == AppPlayerData.uinfo.Userid)
                {
                    selfView = views[i];
                }
            }
            else
            {
                views[i].localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Starts the radar: the scan ring and the scan line turn by these degrees every frame
    /// (negative turns clockwise).
    /// </summary>
    public void StartScan(int scanSpeed, int scanLineSpeed)
    {
        this.scanSpeed = scanSpeed;
        this.scanLineSpeed = scanLineSpeed;
        isScan = true;
    }

    protected override void Update()
    {
        if (isScan)
        {
            Scan.Rotate(0, 0, scanSpeed);
            ScanLine.Rotate(0, 0, scanLineSpeed);
        }
    }

    /// <summary>
    /// The player's own view direction, in degrees around the middle of the map.
    /// </summary>
    public void UpdateSelfView(int angle)
    {
        if (selfView != null)
        {
            selfView.localEulerAngles = new Vector3(0, 0, angle);
        }
    }

    public void UpdateOtherPlayerView(int userID, int angle)
    {
        Transform view;
        if (viewDictionary.TryGetValue(userID, out view))
        {
            view.localEulerAngles = new Vector3(0, 0, angle);
        }
    }
}
