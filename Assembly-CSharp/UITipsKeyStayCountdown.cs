using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 参数设定类
/// </summary>
public class ShowUITipsKeyStayCountdownArgs
{
    /// <summary>
    /// 时间
    /// </summary>
    public int Seconds;
    /// <summary>
    /// 提示的语言表key
    /// </summary>
    public string Key;
    /// <summary>
    /// 倒计时结束后的回调
    /// </summary>
    public Action Callback;
}

/// <summary>
/// 一直停留的有倒计时的提示
/// </summary>
public class UITipsKeyStayCountdown : FlappyUIPage
{
    private int _seconds;
    private Action _callback;
    private Text _txt_Tip;

    private MonoTools _mono = MonoTools.GetMono(true, "MonoTools");
    // This tip's own countdown on the shared MonoTools.
    private Coroutine _countdown;
    public UITipsKeyStayCountdown() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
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
        // 解析数据
        var args = data as ShowUITipsKeyStayCountdownArgs;
        _seconds = args.Seconds;
        _callback = args.Callback;

        // A new countdown replaces the last one.
        if (_countdown != null)
        {
            _mono.StopCoroutine(_countdown);
        }
        _countdown = _mono.StartCoroutine(IECountdown(args.Key));
    }

    public override void Hide()
    {
        base.Hide();
        // Stops only the countdown; the other coroutines on the shared MonoTools go on.
        if (_countdown != null)
        {
            _mono.StopCoroutine(_countdown);
        }
    }

    IEnumerator IECountdown(string key)
    {
        // With Seconds at zero or below, the loop is skipped and the callback and Hide run at
        // once.
        while (_seconds > 0)
        {
            // The key's text is a format string that gets the remaining seconds as {0}. With
            // Seconds = 3 it shows 3, 2 and 1 a second apart, and the callback runs after about
            // 3s.
            _txt_Tip.text = string.Format(LanguageMgr.instance.GetText(key), _seconds--);
            yield return new WaitForSeconds(1f);
        }
        // Callback is optional.
        if (_callback != null)
        {
            _callback();
        }
        // 完成就关掉这个窗口
        Hide();
    }
}
