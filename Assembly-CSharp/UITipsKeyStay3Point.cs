using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 一直停留的提示,并且末尾添加...
/// </summary>
public class UITipsKeyStay3Point : FlappyUIPage
{
    private Text _txt_Tip;

    private MonoTools _mono = MonoTools.GetMono(true, "MonoTools");

    // This tip's own dot loop on the shared MonoTools.
    private Coroutine _add3Point;

    public UITipsKeyStay3Point() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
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
        var str = data as string;
        // A new key replaces the loop of the last one.
        if (_add3Point != null)
        {
            _mono.StopCoroutine(_add3Point);
        }
        _add3Point = _mono.StartCoroutine(IEAdd3Point(str));
    }

    public override void Hide()
    {
        base.Hide();
        // Stops only the dot loop; the other coroutines on the shared MonoTools go on.
        if (_add3Point != null)
        {
            _mono.StopCoroutine(_add3Point);
        }
    }

    /// <summary>
    /// Cycles one, two and three dots a second apart, forever, until Hide. The key is looked up on
    /// every step, so a language change shows within a second.
    /// </summary>
    IEnumerator IEAdd3Point(string key)
    {
        while (true)
        {
            _txt_Tip.text = $"{LanguageMgr.instance.GetText(key)}" + ".";
            yield return new WaitForSeconds(1f);
            _txt_Tip.text = $"{LanguageMgr.instance.GetText(key)}" + "..";
            yield return new WaitForSeconds(1f);
            _txt_Tip.text = $"{LanguageMgr.instance.GetText(key)}" + "...";
            yield return new WaitForSeconds(1f);
        }
    }
}
