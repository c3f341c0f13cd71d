/*
 * Pooled marker icon that follows an OfflineFish's screen position and shows or hides its
 * attack-state image.
 */
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class FishAttackStateView : ReuseableObject
{
	private Image img_AttackState;
	private OfflineFish fish;

	private void Update()
	{
		if (fish != null)
		{
			// Sits 100 px above the fish every frame while a fish is set.
			transform.position = fish.ScreenPos + new Vector3(0, 100, 0);
		}
	}

	public void Init(Transform trigger, bool attackState = false)
	{
		fish = trigger.GetComponentInChildren<OfflineFish>();
		SwitchAttackState(attackState);
	}

	public override void BeforeGetObject()
	{
		FlappyUIPage.ShowPage<UIFishInfo>(transform);
		// The Image is cached here, so SwitchAttackState works only after the object has been
		// taken from its pool.
		img_AttackState = GetComponentInChildren<Image>();
	}

	public override void BeforeHideObject()
	{
	}
	
	public void SwitchAttackState(bool isAttack)
	{
		img_AttackState.enabled = isAttack;
	}
}
