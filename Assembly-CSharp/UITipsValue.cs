using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 包含一个数值的提示UI，数值为payload，显示时间为2s
/// </summary>
public class UITipsValue : FlappyUIPage
{
    private MonoTools _restltTimeMono;
    // This tip's own timer on the shared MonoTools.
    private Coroutine _restltTime;
    private Text _txt_Tip;

    public UITipsValue() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    { }

    public override void Awake(GameObject go)
    {
        _restltTimeMono = MonoTools.GetMono(true, "MonoTools");

        _txt_Tip = this.transform.Find("img_bg/txt_Tip").GetComponent<Text>();
        // 设置字体
        _txt_Tip.font = LanguageMgr.instance.SystemFont;
    }

    public override void Refresh()
    {
        // The payload is shown as given, with no language-table lookup.
        _txt_Tip.text = data as string;
        // Restarting the timer gives the newest value its full 2s; the other coroutines on the
        // shared MonoTools go on.
        if (_restltTime != null)
        {
            _restltTimeMono.StopCoroutine(_restltTime);
        }
        _restltTime = _restltTimeMono.StartCoroutine(RestltTime());
    }

    IEnumerator RestltTime()
    {
        yield return UnityConstant.wait2s;
        Hide();
    }
}
