/*
 * Shows a wealth ranking popup. The first Refresh builds one row per record in the list passed as
 * page data, taking each row from the factory under the scroll content, giving it a zero-based
 * rank and highlighting rows whose nickname matches the player's. The close button only hides the
 * page.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

public class UIWealthRank : FlappyUIEventPage
{
    private Button btn_Close;

    private WealthRankItemFactory wealthRankItemFactory;

    public UIWealthRank() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }
    /// <summary>
    /// Set after the first build, so later Refreshes keep the rows already made even when new data
    /// arrives.
    /// </summary>
    bool isCreate;

    public override void Awake(GameObject go)
    {
        btn_Close = transform.Find("Image/btn_Close").GetComponent<Button>();
        btn_Close.onClick.AddListener(Hide);

        wealthRankItemFactory = transform.Find("Image/Scroll View/Viewport/Content").GetComponent<WealthRankItemFactory>();
    }

    public override void Refresh()
    {
        // 只在第一次打开时创建
        if (!isCreate)
        {
            Debug.Log("isCreate");
            // 由服务器返回
            Create(data as List<WealthRankRecored>);
            isCreate = true;
        }
    }

    private void Create(List<WealthRankRecored> list)
    {
        // The list must not be null, since Count is read first.
        for (int i = 0; i < list.Count; i++)
        {
            var item = wealthRankItemFactory.GetWealthRankItem();
            // The rank index is passed zero-based, so the first record gets 0.
            item.Init((i), list[i].Wealth, list[i].UserID, list[i].NickName, list[i].DateTimeStr);
            // 高亮自己
            item.SetHighLight(AppPlayerData.uinfo.Nickname == list[i].NickName);
        }
    }
}
