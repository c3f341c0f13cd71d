/*
 * Blinks this object's Image: each cycle shows it for Interval seconds and hides it for Interval
 * seconds, then it is left at endState. The defaults give two blinks over 0.8 seconds.
 */
using System.Collections;
using UnityEngine;

public class ImageFlash : MonoBehaviour
{
    [SerializeField]
    private float Interval = 0.2f;
    [SerializeField]
    private float times = 2;
    [SerializeField]
    private bool endState = true;

    public void Flash()
    {
        StartCoroutine(IEFlash());
    }

    IEnumerator IEFlash()
    {
        for (int i = 0; i < times; i++)
        {
            this.GetComponent<UnityEngine.UI.Image>().enabled = true;
            yield return new WaitForSeconds(Interval);
            this.GetComponent<UnityEngine.UI.Image>().enabled = false;
            yield return new WaitForSeconds(Interval);
        }
        this.GetComponent<UnityEngine.UI.Image>().enabled = endState;
    }
}
