using System.Collections;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// A caught goods fish opens in the middle of the screen and its light flies to the goods slot
/// that wins the item (data: that slot's position); the page hides itself after 1.5 seconds, when
/// the award itself is shown.
/// </summary>
public class UIOpenAward : FlappyUIPage
{
    private Animator anim;
    private MoveToTraget img_Light;

    public UIOpenAward() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        anim = transform.Find("img_Open").GetComponent<Animator>();
        img_Light = transform.Find("img_Light").GetComponent<MoveToTraget>();
        img_Light.Init();
    }

    public override void Refresh()
    {
        anim.SetTrigger("play");
        img_Light.Move((Vector3)data, 1.5f);
        _updateMono.StopAllCoroutines();
        _updateMono.StartCoroutine(WaitHide());
    }

    IEnumerator WaitHide()
    {
        yield return new WaitForSeconds(1.5f);
        Hide();
    }
}
