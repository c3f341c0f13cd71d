/*
 * While enabled, repeats a cycle: wait interval seconds, tilt to a random Z angle within ±range
 * for durationFrame frames, then reset the rotation. It stops when disabled.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class UIShaking : MonoBehaviour
{
    [SerializeField]
    float range;
    [SerializeField]
    float durationFrame;
    [SerializeField]
    float interval;

    void OnEnable()
    {
        StartCoroutine(shaking());
    }

    private IEnumerator shaking()
    {
        while (true)
        {
            yield return new WaitForSeconds(interval);

            // A fractional durationFrame rounds up, so 2.5 gives three frames.
            for (int i = 0; i < durationFrame; i++)
            {
                yield return null;
                transform.localRotation = Quaternion.Euler(new Vector3(0, 0, Random.Range(-range, range)));
            }
            transform.localRotation = Quaternion.Euler(UnityConstant.v3Zero);
        }
    }

    private void OnDisable()
    {
        StopAllCoroutines();
    }
}
