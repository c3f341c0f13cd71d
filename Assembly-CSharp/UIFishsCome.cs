/*
 * When shown, plays the FishCome animation and hides the page three seconds later, skipping both
 * while a level is loading.
 */
using System.Collections;
using UnityEngine;
using Flappy.UI;

public class UIFishsCome : FlappyUIPage {
    private Animator anim;
    public UIFishsCome() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) { }
    public override void Awake(GameObject go) {
        anim = transform.GetComponentInChildren<Animator>();
    }
    public override void Refresh() {
        if (!Application.isLoadingLevel) {
            anim.Play("FishCome");
            // The coroutine runs on FlappyLoom's host rather than on this page.
            FlappyLoom.Current.StartCoroutine(Over());
        }
    }
    IEnumerator Over() {
        yield return new WaitForSeconds(3f);
        Hide();
    }
}
