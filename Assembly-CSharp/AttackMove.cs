/*
 * Abstract base for attack movers; Init sets their speed and target.
 */
using UnityEngine;

public abstract class AttackMove : MonoBehaviour {

	protected float _speed = 4f;
	protected Vector3 _target = Vector3.zero;

	public virtual void Init(float speed,Vector3 target)
	{
		_speed = speed;
		_target = target;
	}
}
