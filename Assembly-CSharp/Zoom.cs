/*
 * Pulses the object's x and y scale between 1 and 1.5 for a given duration, then restores scale 1.
 * StartZoom stops every coroutine on this component first, so a new call restarts the pulse.
 */
using System.Collections;
using UnityEngine;

public class Zoom : MonoBehaviour {
    static float scale = 0.5f;
    static float speed = 50f;
    public void StartZoom(float duration)
    {
        transform.localScale = Vector3.one;
        StopAllCoroutines();
        StartCoroutine(IEStartZoom(duration));
    }

    IEnumerator IEStartZoom(float duration)
    {
        float timer = 0f;
        while (timer < duration)
        {
            timer += Time.deltaTime;
            // With speed 50 and scale 0.5, the offset goes from 0 to 0.5 and back every 0.02
            // seconds, following the global clock.
            float disp = Mathf.PingPong(Time.time * speed, scale);
            transform.localScale = Vector3.one + new Vector3(disp, disp, 0);
            yield return null;
        }
        transform.localScale = Vector3.one;
    }

    private void Update()
    {
        // Pressing T starts a one-second pulse.
        if (Input.GetKeyDown(KeyCode.T))
        {
            StartZoom(1);
        }
    }

}
