/*
 * Pool of the Bubble children collected in Start; GetIdleBubble plays the first idle one at a
 * position.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bubbles : MonoBehaviour {

	public static Bubbles instance;

	private List<Bubble> bubblesList = new List<Bubble> ();

	void Awake()
	{
		instance = this;
	}

	void Start ()
	{
		for (int i = 0; i < transform.childCount; i++) {
			bubblesList.Add (transform.GetChild (i).GetComponent<Bubble> ());
		}
	}

	public void GetIdleBubble(Vector3 position)
	{
		for (int i = 0; i < bubblesList.Count; i++) {
			if (!bubblesList [i].isUsed) {
				
				// Only the first idle bubble is considered; with Guns.instance.bulletId at 4 or
				// more, none is played.
				if (Guns.instance.bulletId < 4) {
					bubblesList [i].UsedBubble (position);
				}

				break;
			}
		}
	}
}
