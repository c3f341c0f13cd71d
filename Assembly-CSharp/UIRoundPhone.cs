/*
 * Plays the Round animation trigger each time the page is shown and hides the page 1.5 seconds
 * later. Refresh first stops every coroutine on _updateMono, so showing it again restarts the
 * timer.
 */
using System.Collections;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// 界面描述：游戏场次手机摆动界面
/// </summary>
public class UIRoundPhone : FlappyUIPage
{
    Animator anim;

    public UIRoundPhone() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }


    public override void Awake(GameObject go)
    {
        anim = this.transform.GetComponentInChildren<Animator>();
    }

    public override void Refresh()
    {
        anim.SetTrigger("Round");

        _updateMono.StopAllCoroutines();
        _updateMono.StartCoroutine(WaitHide());
    }

    IEnumerator WaitHide()
    {
        yield return new WaitForSeconds(1.5f);
        this.Hide();
    }
}
