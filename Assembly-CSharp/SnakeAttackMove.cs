/*
 * Moves an attack toward its target in a side-to-side weave, then flies straight at it once within
 * 10 units.
 */
using UnityEngine;

public class SnakeAttackMove : AttackMove {
	float incline = 30f;
	int direction = 1;
	float time;
	private Vector3 originEulerAngles;
	private Vector3 originPosition;
	public override void Init(float speed, Vector3 target)
	{
		base.Init(speed, target);
		transform.LookAt(target);
		originEulerAngles = transform.eulerAngles;
		originPosition = transform.position;
		// Half of the time the weave starts toward the other side.
		if (Random.Range(0, 2) == 1)
		{
			direction = -1;
		}
	}

	private void Update()
	{
		float distanceToTarget = Vector3.Distance(transform.position, _target);
		if (distanceToTarget < 10)
		{
			transform.forward = (_target - transform.position).normalized;
		}
		else
		{
			// The swing in degrees is capped by the distance, up to 30, around the heading fixed
			// in Init. At 20 units the yaw swings by up to 20 degrees either way.
			incline = Mathf.Clamp(distanceToTarget, 0, 30);
			float inc = Mathf.Sin(time += Time.deltaTime) * incline * direction;
			transform.eulerAngles = originEulerAngles + new Vector3(0, inc, 0);
		}
		// Advances along this frame's heading at _speed units per second.
		transform.position += transform.forward * _speed * Time.deltaTime;
	}
}
