/*
 * Shows a list of battles as rows on a scrolling detail page, which the close button hides. Awake
 * collects one RecordPlayerInfos per child of the scroll content, in child order. Refresh passes
 * the page data, read as a list of Battle, to Init, which fills the rows collected in Awake from
 * the first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 战绩详细
/// </summary>
public class UIRecordDetail : FlappyUIPage
{
    private Button ButtonClose;
    private Transform Content;

    private List<RecordPlayerInfos> RecordPlayerInfosList = new List<RecordPlayerInfos>();

    public UIRecordDetail() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        ButtonClose = this.transform.Find("Image/ButtonClose").GetComponent<Button>();
        this.ButtonClose.onClick.AddListener(OnButtonClose);
        this.Content = this.transform.Find("Image/Scroll View/Viewport/Content").transform;
        for (int i = 0; i < this.Content.childCount; i++)
        {
            // List position matches child order, so the i-th child shows the i-th battle.
            this.RecordPlayerInfosList.Add(this.Content.GetChild(i).GetComponent<RecordPlayerInfos>());
        }
    }

    void OnButtonClose()
    {
        this.Hide();
    }

    public override void Refresh()
    {
        base.Refresh();

        this.Init(data as List<Battle>);
    }

    public void Init(List<Battle> battleList)
    {
        // The list must hold no more battles than there are rows, or the row lookup throws.
        for (int i = 0; i < battleList.Count; i++)
        {
            // Rows are numbered in reverse: with 3 battles the labels are 3, 2, 1.
            int index = battleList.Count - i;
            this.RecordPlayerInfosList[i].Show(index, battleList[i]);
        }

        // Rows with no battle are hidden, so rows from a longer earlier list do not stay visible.
        for (int i = battleList.Count; i < this.RecordPlayerInfosList.Count; i++)
        {
            this.RecordPlayerInfosList[i].gameObject.SetActive(false);
        }
    }
}
