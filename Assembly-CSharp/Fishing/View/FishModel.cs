/*
 * Pooled visible fish mesh. OnEnter attaches it under a moving fish, and OnExit parks it, hidden,
 * back under its type's group in FishModels. It also plays hit and die triggers and short
 * highlight flashes.
 */
using HighlightingSystem;
using System.Collections;
using UnityEngine;

namespace Fishing.View
{
	public class FishModel : MonoBehaviour
	{
		public bool isUsed = false;
		/// <summary>
		/// Must equal the id of the FishModels group this model belongs to, because OnExit looks up
		/// its home parent by it.
		/// </summary>
		public int FishConfId;
		protected Animator anim;
		protected Highlighter highlighter;
		public Color color0;
		public Color color1;
		public Vector3 eulerAngles = new Vector3(0f, 90f, 0f);
		/// <summary>
		/// Local scale applied under the fish. For example, 0.3 gives a uniform scale of 0.3.
		/// </summary>
		public float scale = 0.3f;

		protected Color color2 = Color.blue;
		protected Color color3 = Color.gray;

		protected void Awake()
		{
			anim = transform.GetComponent<Animator>();
			highlighter = transform.GetComponentInChildren<Highlighter>();
		}

		public void OnEnter(Transform parent)
		{
			isUsed = true;
			transform.parent = parent;
			// Sets the model as the first child of the fish.
			transform.SetAsFirstSibling();
			transform.localPosition = UnityConstant.v3Zero;
			//鱼的大小
			transform.localScale = UnityConstant.v3One * scale;
			transform.localEulerAngles = eulerAngles;
			anim.enabled = true;
		}
		
		public void OnExit()
		{
			isUsed = false;
			transform.parent = FishModels.instance.fishParentDictionary[FishConfId];
			transform.localPosition = UnityConstant.v3Zero;
			transform.localEulerAngles = UnityConstant.v3Zero;
			// A zero scale plus a disabled animator parks the model. The swim trigger is set
			// before the animator is turned off.
			transform.localScale = UnityConstant.v3Zero;
			anim.SetTrigger("swim");
			anim.enabled = false;
		}
		
		public void PlayDieAnimation()
		{
			anim.SetTrigger("die");
			// The die trigger is always followed by the hit trigger.
			PlayHitAnimation();
		}

		public void PlayHitAnimation()
		{
			anim.SetTrigger("hit");
		}
		
		public void PlayFlashYellow()
		{
			// Models without a Highlighter skip the flash but still play their animations.
			if (highlighter != null)
			{
				StartCoroutine(FlashYellow());
			}
		}

		public void PlayFlashGray()
		{
			if (highlighter != null)
			{
				StartCoroutine(FlashGray());
			}
		}
		
		protected IEnumerator FlashYellow()
		{
			// Flashes between the inspector colors at frequency 5 for about one second, then turns
			// flashing off.
			highlighter.FlashingOn(color0, color1, 5f);
			yield return UnityConstant.wait1s;
			highlighter.FlashingOff();
		}

		protected IEnumerator FlashGray()
		{
			// Same as FishFlashYellow but with fixed blue and gray, used when another player hits
			// the fish.
			highlighter.FlashingOn(color2, color3, 5f);
			yield return UnityConstant.wait1s;
			highlighter.FlashingOff();
		}
	}
}
