/*
 * Moves whatever the CharacterController runs into outward, along the line from this object to the
 * hit object, by the controller's radius; trigger contacts and the hit object's first child name
 * are logged.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class CharacterHit : MonoBehaviour
{
	CharacterController CharacterController;
	Transform needRemoveHit;

	[SerializeField]
	private float speed = 1;

	Dictionary<Transform,Vector3> hitTargetDict = new Dictionary<Transform, Vector3>();

	void OnEnable ()
	{
		CharacterController = GetComponent<CharacterController>();
	}
    // Update is called once per frame
    void Update ()
	{
    }

	void OnTriggerEnter(Collider other)
	{
		Debug.Log (other);
	}
	void OnControllerColliderHit(ControllerColliderHit hit)
	{
        Vector3 dir = (hit.transform.position - transform.position).normalized;

		// With radius 0.5 and the hit object 2 units straight ahead, it is moved to 2.5 units
		// ahead.
		Vector3 addForce = dir * CharacterController.radius;

		Vector3 target = hit.transform.position + addForce;
		hit.transform.position = target;
        Debug.Log("OnControllerColliderHit:" + hit.transform.GetChild(0).name);
    }

}
