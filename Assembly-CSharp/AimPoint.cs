/*
 * Finds the FirePoint child on wake and sets its scale to half; SetFirePointScale changes it
 * later.
 */
using DG.Tweening;
using UnityEngine;

public class AimPoint : MonoBehaviour
{
	private Transform _firePoint;

	void Awake()
	{
		_firePoint = transform.Find("FirePoint").transform;
		SetFirePointScale(Vector3.one / 2);
	}

	public void SetFirePointScale(Vector3 scale)
	{
		_firePoint.localScale = scale;
	}
}
