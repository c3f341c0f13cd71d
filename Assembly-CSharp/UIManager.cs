/*
 * Shows or hides a whole CanvasGroup by switching alpha, interactable and raycast blocking
 * together; DisplayState needs Start to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIManager : MonoBehaviour {

	private CanvasGroup canvasGroup;
	// Use this for initialization
	void Start () {
		canvasGroup = transform.gameObject.GetComponent<CanvasGroup>();
	}
	

	public void DisplayState(bool display)
	{
		if (display)
		{
			canvasGroup.alpha = 1;
			canvasGroup.interactable = true;
			canvasGroup.blocksRaycasts = true;
		}
		else
		{
			canvasGroup.alpha = 0;
			canvasGroup.interactable = false;
			canvasGroup.blocksRaycasts = false;
		}
	}
}
