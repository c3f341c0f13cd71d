/*
 * While enabled, repeats a cycle: wait UnityConstant.wait2s, tilt to a random Z angle for five
 * frames, then reset the rotation.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ObjectShaking : MonoBehaviour
{
    private void OnEnable()
    {
        StartCoroutine(shaking());
    }

 

    private IEnumerator shaking()
    {
        while (true)
        {
            yield return UnityConstant.wait2s;       

            for (int i = 0; i < 5; i++)
            {
                yield return null;
                // Integer Random.Range excludes 5, so tilts run from -5 to 4 degrees.
                this.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, Random.Range(-5, 5)));
            }
            this.transform.localRotation = Quaternion.Euler(UnityConstant.v3Zero);
        }
    }
}
