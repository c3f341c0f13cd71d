/*
 * The lobby header showing the player's ID, nickname, gold and head picture from AppPlayerData.
 * Awake finds the widgets and wires the settings, help, buy and back buttons once; each Refresh
 * copies the current player data into them, so it must be called again to show changed values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;
/// <summary>
/// 用户信息更新
/// </summary>
public class UIUserInfo : FlappyUIEventPage
{
    /// <summary>
    /// 游戏币
    /// </summary>
    private Text Gold;
    /// <summary>
    /// 昵称
    /// </summary>
    private Text Nickname;
    /// <summary>
    /// 玩家ID
    /// </summary>
    private Text Userid;
    private RawImage Headimg;
    /// <summary>
    /// 设置的按钮
    /// </summary>
    private Button ButtonOn;
    /// <summary>
    /// 充值
    /// </summary>
    private Button _btn_Buy;
    /// <summary>
    /// 返回
    /// </summary>
    private Button btn_Back;
    /// <summary>
    /// 设置
    /// </summary>
    private Button _btn_ButtonSet;
    /// <summary>
    /// bbs按钮
    /// </summary>
    private Button ButtonHelp;
    

    public UIUserInfo() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        _btn_ButtonSet = transform.Find("ButtonSet").GetComponent<Button>();
        _btn_ButtonSet.onClick.AddListener(() => { ShowPage<UISet>(); });

        ButtonHelp = transform.Find("ButtonHelp").transform.GetComponent<Button>();
        ButtonHelp.onClick.AddListener(() => { ShowPage<UIHelp>(); });

        // The Gold object doubles as the recharge button; the gold amount is shown in a Text under
        // it.
        _btn_Buy = transform.Find("Gold").GetComponent<Button>();
        _btn_Buy.onClick.AddListener(() =>
        {
            Buy.instance.StartGetRechargeList();
        });

        btn_Back = transform.Find("btn_Back").GetComponent<Button>();
        // Back does not close the page here; it passes a "Logout" event with no payload to the
        // page's handler.
        btn_Back.onClick.AddListener(() => { Handle("Logout", null); });

        Nickname = transform.Find("Nickname").transform.GetComponent<Text>();
        Gold = transform.Find("Gold").transform.GetComponentInChildren<Text>();
        Userid = transform.Find("img_UserID/Userid").transform.GetComponentInChildren<Text>();
        Headimg = transform.Find("Headimg").transform.GetComponentInChildren<RawImage>();

    }

    public override void Refresh()
    {
        Init();
    }

    private void Init()
    {
        Userid.text = AppPlayerData.uinfo.Userid.ToString();

        Nickname.text = TalberexTools.ModifyGuestUsername(AppPlayerData.uinfo.Nickname);
        // 添加语言表
        Action action = () =>
        {
            Nickname.text = TalberexTools.ModifyGuestUsername(AppPlayerData.uinfo.Nickname);
        };
        // The action recomputes the nickname text and is registered with LanguageMgr under the
        // lobby scene, so LanguageMgr can run it again.
        LanguageMgr.instance.AddAction(action, Scene.Lobby);

        // N0 adds group separators and no decimals; e.g. 1234567 shows as 1,234,567 in a culture
        // that groups with commas.
        Gold.text = string.Format("{0:N0}", AppPlayerData.Gold);

        Headimg.texture = AppPlayerData.GetHeadPic(AppPlayerData.uinfo.Userid);
    }
}
