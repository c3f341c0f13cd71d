/*
 * Fixed pool of death effects built from this object's children, picked by first free slot.
 */
using System.Collections.Generic;
using UnityEngine;

public class FishDieEffects : MonoBehaviour
{
	public static FishDieEffects instance;
	private List<FishDieEffect> FishDieEffectList = new List<FishDieEffect>();

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			this.FishDieEffectList.Add(transform.GetChild(i).GetComponent<FishDieEffect>());
		}
	}

	/// <summary>
	/// 死亡特效
	/// </summary>
	/// <param name="position"></param>
	public void Used(Vector3 position)
	{
		// Takes the first effect not in use. When every effect is busy, nothing plays, because the
		// pool never grows.
		for (int i = 0; i < FishDieEffectList.Count; i++)
		{
			if (!FishDieEffectList[i].isUsed)
			{
				FishDieEffectList[i].isUsed = true;
				FishDieEffectList[i].UsedEffect(position);
				break;
			}
		}
	}
}
