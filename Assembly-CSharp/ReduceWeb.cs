/*
 * A pooled pop-up that shows a count, then returns itself to PoolManager after a delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReduceWeb : MonoBehaviour {

    private Text text;
    void OnEnable() {
        text = GetComponentInChildren<Text>();
    }


    public void ShowReduceCount(int count, float duration = 2) {
        text.text = count.ToString();
        // Earlier scheduled WaitHide calls are not cancelled.
        Invoke("WaitHide", duration);
    }

    private void WaitHide() {
        PoolManager.Instance.HideObjet(gameObject);
    }
}
