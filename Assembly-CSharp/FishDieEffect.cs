/*
 * One pooled death effect that FishDieEffects hands out by its isUsed flag.
 */
using UnityEngine;

public class FishDieEffect : MonoBehaviour
{
	private Animator anim;
	public bool isUsed = false;

	private void Start()
	{
		anim = transform.GetComponent<Animator>();
	}

	public void UsedEffect(Vector3 position)
	{
		transform.position = position;
		this.transform.localScale = UnityConstant.v3One;
		anim.SetTrigger("play");
	}

    private void PlayIsDone()
    {
		// Hides the effect and frees it for reuse.
		transform.localScale = UnityConstant.v3Zero;
		this.isUsed = false;
	}
}
