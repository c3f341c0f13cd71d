/*
 * Shows the serialized version string in the first child Text each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestVersion : MonoBehaviour {

	[SerializeField]
	string _version;

	void OnEnable () {
		GetComponentInChildren<Text>().text = _version;
	}
}
