/*
 * Points the object at its target once, then moves it forward at _speed units per second every
 * frame.
 */
using UnityEngine;

public class FishAttackMove : AttackMove
{
	public override void Init(float speed, Vector3 target)
	{
		base.Init(speed, target);
		transform.LookAt(target);
	}
	private void Update()
	{
		transform.position += transform.forward * _speed * Time.deltaTime;
	}
}
