using System.Collections;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// Banner announcing the octopus boss; it plays its animation and hides itself after three
/// seconds.
/// </summary>
public class UIOctopusCome : FlappyUIPage
{
    private Animator anim;

    public UIOctopusCome() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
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
