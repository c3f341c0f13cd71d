/*
 * Turns off the Suspension component and any Animator while the object is off screen or behind the
 * camera, and turns them back on when it is visible again.
 */
using UnityEngine;

public class SeaWeed : MonoBehaviour
{

	private Suspension sus;

	private Animator anim;

	/// <summary>
	/// isShow and isHide are flipped together, so Show and Hide each run once per change of
	/// visibility, not every frame.
	/// </summary>
	private bool isShow = true;

	private bool isHide = false;

	private Rect screenRect;

	private Vector3 screenPos;

	Camera mainCamera;

	// Use this for initialization
	void Start ()
	{
		sus = transform.GetComponent<Suspension>();
		if (transform.GetComponent<Animator>())
		{
			anim = transform.GetComponent<Animator>();
		}

		// Captured once in Start, so a later change of screen size is not reflected.
		screenRect = new Rect(0, 0, Screen.width, Screen.height);
		mainCamera = Camera.main;
	}
	
	// Update is called once per frame
	void Update () {
		screenPos = mainCamera.WorldToScreenPoint(transform.position);
		// A z of 0 or less means the point is behind the camera, where its x and y can still fall
		// inside the rect.
		if (!screenRect.Contains(screenPos) || !(screenPos.z > 0)) //如果看不見摄像机
		{
			if (!isHide)
			{
				Hide();
			}
		}
		else
		{
			if (isShow)
			{
				Show();
			}
		}
	}

	void Show()
	{
		isShow = false;
		isHide = false;
		sus.enabled = true;
		if (null != anim)
		{
			anim.enabled = true;
		}
	}

	void Hide()
	{
		isShow = true;
		isHide = true;
		sus.enabled = false;
		if (null != anim)
		{
			anim.enabled = false;
		}
	}
}
