using UnityEngine;

public class TestMove : MonoBehaviour {

	// Update is called once per frame
	void Update ()
	{
		transform.Translate(transform.forward * Time.deltaTime);
	}
}
