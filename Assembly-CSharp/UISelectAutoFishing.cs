/*
 * Lets the player choose which fish auto fishing targets. Awake binds one AutoFishInfoItem per
 * Content child to config ids 1, 2 and on from the offline fish table. Each item toggle is
 * reported through the SelectAutoFish handler event. The select-all toggle sets every item.
 * Unticking one item while select-all is on turns select-all off, then restores the other items
 * from a snapshot. Refresh clears every selection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Flappy.UI;

public class UISelectAutoFishing : FlappyUIEventPage
{
    Toggle toggleAll;
    Button btn_Close, btn_Confirm;
    Transform Content;

    List<AutoFishInfoItem> infoItems = new List<AutoFishInfoItem>();
    public List<int> confidList = new List<int>();
    Dictionary<int, bool> itemInfoTempDict;//保持原状态,如果全选 -> 部分取消 -> 如果这时全选,则与原始状态对比

    public UISelectAutoFishing() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    [Inject]
    public OfflineGameConfig OfflineGameConfig
    {
        get;
        set;
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);

        btn_Close = this.transform.Find("img_bg/ButtonClose").transform.GetComponent<Button>();
        btn_Close.onClick.AddListener(this.Hide);
        btn_Confirm = this.transform.Find("img_bg/Confirm").transform.GetComponent<Button>();
        btn_Confirm.onClick.AddListener(this.OnClickConfirmClose);

        Content = this.transform.Find("img_bg/Content").transform;
        for (int i = 0; i < Content.transform.childCount; i++)
        {
            infoItems.Add(Content.GetChild(i).transform.GetComponent<AutoFishInfoItem>());
        }

        // An item is bound only where both a config entry and an item exist: with 6 configs and 4
        // items, ids 1 to 4 are bound and 5 and 6 get no item.
        for (int i = 0, count = GameConfig.ConfigDictionary.Count; i < count; i++)
        {
            var confID = i + 1;
            if (i >= 0 && i < infoItems.Count)
            {
                infoItems[i].Init(confID, OfflineGameConfig.FishItemDict[confID]);
                infoItems[i].OnInfoItemSelect = this.OnInfoItemSelect;
            }
        }

        toggleAll = this.transform.Find("img_bg/Toggle").transform.GetComponent<Toggle>();
        toggleAll.onValueChanged.AddListener(this.OnToggleAll);
    }

    public override void Refresh()
    {
        // Items are cleared first because a Toggle already off raises no change event, so setting
        // toggleAll alone would not clear them.
        OnToggleAll(false);
        toggleAll.isOn = false;
    }

    private void OnInfoItemSelect(bool isOn, int fishConfigID)
    {
        // Turning toggleAll off runs OnToggleAll(false), which clears every item. The snapshot
        // taken before it puts the others back, so only the item the player unticked stays off.
        if (!isOn && toggleAll.isOn)//从全选状态下取消某一项
        {
            //先记录之前的状态
            itemInfoTempDict = new Dictionary<int, bool>();
            infoItems.ForEach(item =>
            {
                itemInfoTempDict.Add(item.confId, item.Toggle.isOn);
            });

            //取消全选后按记录的状态逐项恢复
            toggleAll.isOn = false;
            foreach (var pair in itemInfoTempDict)
            {
                Select(pair.Key, pair.Value);
            }
        }

        this.Handle("SelectAutoFish", new SelectAutoFishArgs() { IsSelect = isOn, FishConfigID = fishConfigID });
    }

    void Select(int configID, bool isOn)
    {
        infoItems.Find(item => item.confId == configID).Toggle.isOn = isOn;
    }

    void OnToggleAll(bool isOn)
    {
        infoItems.ForEach(item =>
        {
            item.Toggle.isOn = isOn;
        });
    }

    public void OnClickConfirmClose()
    {
        this.Handle("StartAutoFishing");
    }

    public void OnClickClose()
    {
        this.Hide();
    }

}
