/*
 * A popup tip that shows a localized key, slides its background down 300 units when activated,
 * then after two seconds slides it back up and closes. Refresh sets the text and, through the
 * overridden Hide, starts that timer on a shared MonoTools object; Active resets the position and
 * plays the drop-in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 飞走的提示
/// </summary>
public class UITipsKeyFlyAway : FlappyUIPage
{
    private MonoTools _restltTimeMono;
    // This tip's own fly-away on the shared MonoTools.
    private Coroutine _flyAway;
    private Text _txt_Tip;
    private Transform _tran_bg;

    private Vector3 originPos;

    public UITipsKeyFlyAway() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        _restltTimeMono = MonoTools.GetMono(true, "MonoTools");

        _tran_bg = this.transform.Find("img_bg");
        _txt_Tip = this.transform.Find("img_bg/txt_Tip").GetComponent<Text>();
        // 设置字体
        _txt_Tip.font = LanguageMgr.instance.SystemFont;

        // Saved once so every Active starts the slide from the same spot, wherever the last
        // fly-away left the background.
        originPos = _tran_bg.position;
    }

    public override void Refresh()
    {
        _txt_Tip.text = $"{LanguageMgr.instance.GetText(data as string)}";
        // Calls the override below, which only schedules the fly-away; the page is not closed
        // here.
        Hide();
    }

    public override void Active()
    {
        base.Active();
        _tran_bg.position = originPos;
        Hashtable args = new Hashtable();
        args["islocal"] = true;
        args["time"] = 1; 
        args["y"] = _tran_bg.localPosition.y - 300f;
        iTween.MoveTo( _tran_bg.gameObject, args );
    }

    public override void Hide()
    {
        // Restarts only this tip's fly-away; the other coroutines on the shared MonoTools go on.
        if (_flyAway != null)
        {
            _restltTimeMono.StopCoroutine(_flyAway);
        }
        _flyAway = _restltTimeMono.StartCoroutine(IEFlyAway());
    }

    IEnumerator IEFlyAway()
    {
        yield return new WaitForSeconds(2f);
        Hashtable args = new Hashtable();
        args["islocal"] = true;
        args["time"] = 1;
        args["y"] = _tran_bg.localPosition.y + 300f;
        iTween.MoveTo(_tran_bg.gameObject, args);
        yield return new WaitForSeconds(1f);
        // The real close comes only after the upward move has had its 1 second.
        base.Hide();
    }
}
