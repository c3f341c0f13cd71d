/*
 * A fixed-layer dialog with a message and Confirm and Cancel buttons; each Refresh reads
 * ShowUITipsWithBtnArgs, shows the text as given rather than looking it up, and rewires both
 * buttons so each closes the page and runs its callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Flappy.UI;

/// <summary>
/// 参数设定类
/// </summary>
public class ShowUITipsWithBtnArgs
{
    /// <summary> 要显示的提示 </summary>
    public string Tips;
    /// <summary> 确定的回调 </summary>
    public UnityEngine.Events.UnityAction ConsirmAction;
    /// <summary> 取消的回调 </summary>
    public UnityEngine.Events.UnityAction CancelAction;
}

/// <summary>
/// 带确定和取消按钮的提示
/// </summary>
public class UITipsWithBtn : FlappyUIPage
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

    public UITipsWithBtn() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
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
        var args = data as ShowUITipsWithBtnArgs;
        Tip.text = $"{args.Tips}";
        // 前加入一个事件
        ButtonConfirm.onClick.RemoveAllListeners();
        // Together with the line above, clearing keeps callbacks from earlier Refresh calls from
        // piling up on the same buttons.
        ButtonCancel.onClick.RemoveAllListeners();
        // Combined delegate: Hide runs first, then ConsirmAction; a null action combines to Hide
        // alone, so the button still closes.
        ButtonConfirm.onClick.AddListener(new UnityAction(Hide) + args.ConsirmAction);
        // Reversed order here: CancelAction runs before Hide.
        ButtonCancel.onClick.AddListener(args.CancelAction + new UnityAction(Hide));
    }
}
