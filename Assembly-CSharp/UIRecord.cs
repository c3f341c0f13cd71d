/*
 * Shows the paged battle records. Awake collects one row per scroll content child and stores that
 * row count in the model as the page size. Refresh takes ShowUIRecordArgs as page data, and Init
 * fills the rows from its battle lists. It hides unused rows, or hides all rows and shows a tip
 * when the total is 0. Scrolling past either end moves the model page and dispatches the data
 * request. getInfo then blocks further requests until the next Init.
 */
using System.Collections.Generic;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using Flappy.UI;

/// <summary>
/// Holds the total record count and one battle list per row for the current page.
/// </summary>
public class ShowUIRecordArgs
{
    public int TotalCount;
    public List<List<Battle>> BattlelistList;
}

/// <summary>
/// 界面描述：战绩
/// </summary>
public class UIRecord : FlappyUIPage
{
    [Inject]
    public RecordModel Model
    {
        get;
        set;
    }

    [Inject]
    public RequestUIRecordDataSignal RequestUIRecordDataSignal
    {
        get;
        set;
    }

    private Button ButtonClose;
    private Transform Content;

    private List<PanelRecordPlayerInfo> infoList = new List<PanelRecordPlayerInfo>();

    /// <summary>
    /// Init sets this true and each page request sets it false, so one loaded page can trigger only
    /// one request.
    /// </summary>
    public bool getInfo = false;

    public UIRecord() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);

        ButtonClose = this.transform.Find("Image/ButtonClose").GetComponent<Button>();
        this.ButtonClose.onClick.AddListener(this.OnCloseRecord);
        this.Content = this.transform.Find("Image/Scroll View/Viewport/Content").transform;
        for (int i = 0; i < this.Content.childCount; ++i)
        {
            this.infoList.Add(this.Content.GetChild(i).GetComponent<PanelRecordPlayerInfo>());
        }

        // OnContent divides TotalCount by this count to get the number of pages.
        this.Model.Count = this.infoList.Count;
        this.Content.GetComponentInParent<ScrollRect>().onValueChanged.AddListener(this.OnContent);
    }

    public override void Refresh()
    {
        Debug.Log("UIRecord");
        var args = data as ShowUIRecordArgs;
        if (args != null)
        {
            this.Init(args.TotalCount, args.BattlelistList);
        }
    }

    private void OnContent(Vector2 normalizedPosition)
    {
        if (getInfo)
        {
            // A y of 1 or more means the content is pulled to or past the top.
            if (normalizedPosition.y >= 1 && Model.Page > 0)
            {
                getInfo = false;
                Debug.Log("获取上一页的信息");
                Model.Page--;
                RequestUIRecordDataSignal.Dispatch(true);
            }
            // The last page is the page count less one: with 25 records and 10 per page pages 0
            // to 2 can be reached, and with 20 records pages 0 and 1.
            if (normalizedPosition.y < 0 && Model.Page < Mathf.CeilToInt((float)Model.TotalCount / Model.Count) - 1)
            {
                getInfo = false;
                Debug.Log("获取下一页的信息");
                Model.Page++;
                RequestUIRecordDataSignal.Dispatch(true);
            }
        }
    }

    private void OnCloseRecord()
    {
        // The page index goes back to 0, so later requests start from the first page.
        this.Model.Page = 0;

        for (int i = 0; i < this.infoList.Count; i++)
        {
            this.infoList[i].gameObject.SetActive(false);
        }
        this.Hide();
    }

    internal void Init(int totalCount, List<List<Battle>> battlelistList)
    {
        // Data that arrives while the page is inactive is dropped, and getInfo stays as it was.
        if (!this.isActived)
        {
            return;
        }
        this.Model.TotalCount = totalCount;

        // battlelistList may hold no more entries than there are rows.
        if (totalCount > 0)
        {
            for (int i = 0; i < battlelistList.Count; i++)
            {
                this.infoList[i].Init(battlelistList[i]);
            }
            for (int i = battlelistList.Count; i < this.infoList.Count; i++)
            {
                this.infoList[i].gameObject.SetActive(false);
            }
        }
        else
        {
            ShowPage<UITipsKey>("tips1004");
            for (int i = 0; i < this.infoList.Count; i++)
            {
                this.infoList[i].gameObject.SetActive(false);
            }
        }
        getInfo = true;
    }
}
