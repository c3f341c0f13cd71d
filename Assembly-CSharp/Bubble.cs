/*
 * Pooled bubble effect: UsedBubble marks it busy, places it at a position and triggers "play";
 * PlayIsDone hides it by scaling to zero and frees it.
 */
using UnityEngine;
using DG.Tweening;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;

using UniRx;

public class Bubble : MonoBehaviour {

	private Animator anim;
	public bool isUsed;

	void Start ()
	{
		anim = transform.GetComponent<Animator> ();
	}

	public void UsedBubble(Vector3 position)
	{
		isUsed = true;

		transform.localScale = Vector3.one;

		this.transform.transform.position = position;

		anim.SetTrigger ("play");
	}

	void PlayIsDone()
	{
		transform.localScale = Vector3.zero;
		isUsed = false;
	}
}
