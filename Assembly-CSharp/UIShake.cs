/*
 * Remembers the local position when enabled and restores it when disabled. OnEnable subscribes,
 * for duration seconds, to a timer that repeats every interval seconds; AddTo ties the
 * subscription to this component, and its handler is empty. Shake moves the object along x between
 * originPos and originPos plus length.
 */
using System;
using UniRx;
using System.Collections;
using UnityEngine;

public class UIShake : MonoBehaviour {

	[SerializeField]
	private float length;
	[SerializeField]
	private float speed;
	[SerializeField]
	private float interval;
	[SerializeField]
	private float duration;
	private Vector3 originPos;
	private float time;
	void OnEnable () {
		originPos = transform.localPosition;
		Observable.Repeat(Observable.Timer(TimeSpan.FromSeconds(interval)))
			.Take(TimeSpan.FromSeconds(duration))
			.Subscribe(_ => {}).AddTo(this);
	}
	
	private void OnDisable()
	{
		transform.localPosition = originPos;
	}

	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator Shake()
	{
		while (true)
		{
			// PingPong of Time.time makes the offset follow the global clock rather than the
			// moment the shake began.
			float disp = Mathf.PingPong(Time.time * speed, length);
			transform.localPosition = originPos + new Vector3(disp, 0, 0);
			yield return null;
		}
	}
}
