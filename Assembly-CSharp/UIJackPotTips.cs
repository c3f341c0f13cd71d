/*
 * Jackpot tip page. On each Refresh it fires the play trigger on its own Animator and on every
 * Animator under its first child, that child included.
 */
using System.Collections;
using Flappy.UI;
using UnityEngine;

public class UIJackPotTips : FlappyUIPage
{
    private Animator anim;
    private Animator[] TextEffect;
    private Animator TipAnim;
    public UIJackPotTips() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        anim =  transform.GetComponent<Animator>();
        TextEffect = transform.GetChild(0).GetComponentsInChildren<Animator>();
    }
    public override void Refresh()
    {
        anim.SetTrigger("play");
        foreach (var item in TextEffect)
        {
            item.SetTrigger("play");
        }
    }

    IEnumerator WaitHide()
    {
        // Hides the page after the shared wait.
        yield return UnityConstant.wait2s;
        Hide();
    }
}
