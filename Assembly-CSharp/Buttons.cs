/*
 * Shows or hides a child button list from a child toggle: Start finds both and subscribes
 * OnToggle, which scales the list to full size when on and to zero when off.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;

public class Buttons : MonoBehaviour {
	public Toggle toggle;

	private Transform buttonList;

	void Start()
	{
		toggle = transform.Find ("Toggle").GetComponent<Toggle> ();
		toggle.onValueChanged.AddListener (OnToggle);
		buttonList = transform.Find ("buttonList").transform;
	}

	void OnToggle(bool isOn)
	{
		if (isOn) {
			buttonList.localScale = Vector3.one;
		} else {
			// Scale zero hides the list but leaves it active.
			buttonList.localScale = Vector3.zero;
		}
	}

	IEnumerator Hide()
	{
		// Nothing in this class starts this coroutine.
		yield return UnityConstant.wait2s;
		toggle.isOn = false;
	}
}
