/*
 * Coin effect: UserCoin fetches its AudioSource and Animator on first use, plays the sound when
 * the source is enabled, shows the coin and triggers "play" on it and on the optional text
 * animator. PlayIsDone hides it and raises "CoinAnimPlayDone".
 */
using UnityEngine;
using DG.Tweening;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;

public class Coin : FlappyEventView {

	private AudioSource aud;
	private Animator anim;

    [SerializeField]
    private Animator TextAnimtor;

	public void UserCoin()
	{
		if (!aud) {
			aud = transform.GetComponent<AudioSource> ();
		}
		if (!anim) {
			anim = transform.GetComponent<Animator> ();
		}
		if (aud.enabled) {
			aud.Play ();
		}
		anim.SetTrigger ("play");
        transform.localScale = UnityConstant.v3One;
        if (TextAnimtor != null) {
            TextAnimtor.SetTrigger("play");
        }
	}
    void PlayIsDone()
    {
        transform.localScale = UnityConstant.v3Zero;
        Handle("CoinAnimPlayDone",null);
    }
}
