using System.Collections;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// Banner announcing a goods fish (catching it wins an item); it plays its animation and hides
/// itself after three seconds.
/// </summary>
public class UIAwardCome : FlappyUIPage
{
    private Animator anim;

    public UIAwardCome() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        anim = transform.GetComponentInChildren<Animator>();
    }

    public override void Refresh()
    {
        anim.SetTrigger("play");
        _updateMono.StopAllCoroutines();
        _updateMono.StartCoroutine(WaitHide());
    }

    IEnumerator WaitHide()
    {
        yield return new WaitForSeconds(3f);
        Hide();
    }
}
