/*
 * Flashes the LineRenderer briefly on Fire. The static instance, set in Awake, lets other code
 * fire it without holding a reference.
 */
using UnityEngine;
using System.Collections;

public class LaserGun : MonoBehaviour {
    private LineRenderer line;

    public static LaserGun instance;

    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start ()
    {
        line = transform.GetComponent<LineRenderer>();
	}
	
    public void Fire()
    {
        line.enabled = true;
        // Restarting Hide means repeated calls extend the flash instead of cutting it short.
        StopCoroutine("Hide");
        StartCoroutine("Hide");
    }

    IEnumerator Hide()
    {
        yield return UnityConstant.wait0dot1s;
        line.enabled = false;
    }

}
