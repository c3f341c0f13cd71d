using UnityEngine;

public class Suspension : MonoBehaviour
{
	//振幅控制
	public float perRadian = 0.03f;

	public float radius = 0.1f;
	public float Offet = 0.25f;
	private float radian = 0;
	private Vector3 oldPos;

	// Use this for initialization
	void Start()
	{
		oldPos = transform.localPosition;
	}

	// Update is called once per frame
	void Update()
	{
		radian += perRadian;
		// Bobs by up to radius * Offet (0.025 with the defaults) around the start position; the
		// phase advances once per frame.
		float dy = Mathf.Sin(radian) * radius * Offet;
		transform.localPosition = oldPos + new Vector3(0, dy, 0);
	}
}
