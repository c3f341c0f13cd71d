/*
 * Flashes the LineRenderer here: Fire shows it, and the Hide coroutine turns it off after a short
 * wait.
 */
using UnityEngine;
using System.Collections;

public class Laser : MonoBehaviour {
    private LineRenderer line;
    // Use this for initialization
    void Start ()
    {
        line = transform.GetComponent<LineRenderer>();
	}
	
    public void Fire()
    {
        line.enabled = true;
        // Stopping the old coroutine first means rapid fires keep the line on until the wait of
        // the last fire ends.
        StopCoroutine("Hide");
        StartCoroutine("Hide");
    }

    IEnumerator Hide()
    {
        yield return UnityConstant.wait0dot1s;
        line.enabled = false;
    }
}
