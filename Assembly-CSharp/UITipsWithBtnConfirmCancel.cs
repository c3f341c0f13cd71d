/*
 * A popup dialog with a message and Confirm and Cancel buttons, fed by
 * ShowUITipsWithBtnConfirmCancelArgs on each Refresh. Confirm runs the given callback and closes
 * the page; Cancel only closes it, as the args carry no cancel callback.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 参数设定类
/// </summary>
public class ShowUITipsWithBtnConfirmCancelArgs
{
    /// <summary> 要显示的提示 </summary>
    public string Tips;
    /// <summary> 确定的回调 </summary>
    public UnityAction ConsirmAction;
}


public class UITipsWithBtnConfirmCancel : FlappyUIPage
{
    private MonoTools _restltTimeMono;

    private Text Tip;
    private GameObject Buttons;
    /// <summary>
    /// 确定按钮
    /// </summary>
    private Button ButtonConfirm;
    /// <summary>
    /// 取消按钮
    /// </summary>
    private Button ButtonCancel;


    public UITipsWithBtnConfirmCancel() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    { }

    public override void Awake(GameObject go)
    {
        _restltTimeMono = MonoTools.GetMono(true, "MonoTools");

        Tip = this.transform.Find("Image/GameObject/Tip").GetComponent<Text>();
        // 设置字体
        Tip.font = LanguageMgr.instance.SystemFont;
        Buttons = this.transform.Find("Image/GameObject/Buttons").gameObject;
        ButtonConfirm = Buttons.transform.Find("ButtonConfirm").GetComponent<Button>();
        ButtonCancel = Buttons.transform.Find("ButtonCancel").GetComponent<Button>();
    }

    public override void Refresh()
    {
        var args = data as ShowUITipsWithBtnConfirmCancelArgs;
        Tip.text = $"{args.Tips}";
        // 既要调用回调还要hide
        ButtonConfirm.onClick.RemoveAllListeners();
        // Both buttons are cleared of runtime listeners so repeated Refresh calls do not stack old
        // callbacks.
        ButtonCancel.onClick.RemoveAllListeners();
        // Added before Hide, so the callback is registered first and the close second.
        ButtonConfirm.onClick.AddListener(args.ConsirmAction);
        ButtonConfirm.onClick.AddListener(this.Hide);
        // Cancel has no callback of its own; it only closes the page.
        ButtonCancel.onClick.AddListener(this.Hide);
    }
}
