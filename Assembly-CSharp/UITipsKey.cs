/*
 * Shows a localized tip for the text key passed as page data and hides it after two seconds. The
 * timer runs as a coroutine on a separate MonoTools object, not on the page. Refresh stops every
 * coroutine on that object first, so a new tip restarts the two-second timer instead of an older
 * timer closing it early.
 */
using Flappy.UI;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UITipsKey : FlappyUIPage
{
    Text _txt_Tip;
    MonoTools _restltTimeMono;

    public UITipsKey() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        _restltTimeMono = MonoTools.GetMono(true);
        _txt_Tip = transform.Find("img_bg/txt_Tip").GetComponent<Text>();
        // The tip uses LanguageMgr's SystemFont, so the localized text is drawn in that font.
        _txt_Tip.font = LanguageMgr.instance.SystemFont;
    }

    public override void Refresh()
    {
        // The "{0}" format returns the looked-up text unchanged.
        _txt_Tip.text = string.Format("{0}", LanguageMgr.instance.GetText(data as string));
        _restltTimeMono.StopAllCoroutines();
        _restltTimeMono.StartCoroutine(RestltTime());
    }

    IEnumerator RestltTime()
    {
        yield return new WaitForSeconds(2f);
        Hide();
    }
}
