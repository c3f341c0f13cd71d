using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using Flappy.UI;

/// <summary>
/// 参数设定类
/// </summary>
public class ShowUITipsKeyWithCallbackArgs
{
    /// <summary> 提示的语言表key </summary>
    public string Key;
    /// <summary> 倒计时结束后的回调 </summary>
    public Action Callback;
}

/// <summary>
/// 带回调的tips，常用于没有网络时3s之后的提示
/// </summary>
public class UITipsKeyWithCallback : FlappyUIPage
{
    private MonoTools _restltTimeMono;
    // This tip's own timer on the shared MonoTools.
    private Coroutine _restltTime;
    private Text _txt_Tip;

    public UITipsKeyWithCallback() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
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
        var args = data as ShowUITipsKeyWithCallbackArgs;
        _txt_Tip.text = $"{LanguageMgr.instance.GetText(args.Key)}";

        // Restarting this tip's timer means a second Refresh within 2s drops the earlier callback,
        // so only the newest one runs; the other coroutines on the shared MonoTools go on.
        if (_restltTime != null)
        {
            _restltTimeMono.StopCoroutine(_restltTime);
        }
        _restltTime = _restltTimeMono.StartCoroutine(RestltTime(args.Callback));
    }

    IEnumerator RestltTime(Action callback)
    {
        yield return UnityConstant.wait2s;
        // The page hides first, then the callback, which may be null, runs.
        Hide();
        if (callback != null)
        {
            callback();
        }
    }
}
