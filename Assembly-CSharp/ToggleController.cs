/*
 * Forwards every value change of this Toggle as a SendMessageUpwards call named by eventName, with
 * the new isOn as the argument; no receiver is required.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class ToggleController : MonoBehaviour {

	[SerializeField]
	private string eventName;
	private Toggle toggle;
	// Use this for initialization
	void Start () {
		toggle = GetComponent<Toggle>();
		toggle.onValueChanged.AddListener((bool isOn) => { SendMessageUpwards(eventName, isOn, SendMessageOptions.DontRequireReceiver); });
	}

}
