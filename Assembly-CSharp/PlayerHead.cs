/*
 * An avatar pop-up that shows a player's head picture and marks itself in use while visible.
 */
using Talberex;
using UnityEngine;
using UnityEngine.UI;

public class PlayerHead : MonoBehaviour {
    RawImage img_Head;
    public bool isUse;

    public void Init(int userID) {
        img_Head = GetComponentInChildren<RawImage>(true);
        img_Head.texture = AppPlayerData.GetHeadPic(userID);
    }

    public void Hide() {
        gameObject.SetActive(false);
        isUse = false;
    }
    /// <summary>
    /// CancelInvoke drops a pending Hide, so each Show restarts the timer; a duration of 0 or less
    /// stays shown until Hide is called.
    /// </summary>
    public void Show(float duration = 1) {
        isUse = true;
        gameObject.SetActive(true);
        CancelInvoke();
        if (duration > 0) {
            Invoke("Hide", duration);
        }
    }
}
