using UnityEngine;

public class TestMove : MonoBehaviour {

	// Update is called once per frame
	void Update ()
	{
		// Moves one unit per second along local forward.
		transform.Translate(Vector3.forward * Time.deltaTime);
	}
}
