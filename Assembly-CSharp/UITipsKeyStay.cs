/*
 * A popup tip that shows the localized text for the key passed as data and stays up, with no
 * timer, until closed from outside.
 */
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 一直停留的提示
/// </summary>
public class UITipsKeyStay : FlappyUIPage
{
    private Text _txt_Tip;

    public UITipsKeyStay() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        _txt_Tip = this.transform.Find("img_bg/txt_Tip").GetComponent<Text>();
        // 设置字体
        _txt_Tip.font = LanguageMgr.instance.SystemFont;
    }

    public override void Refresh()
    {
        _txt_Tip.text = $"{LanguageMgr.instance.GetText(data as string)}";
    }
}
