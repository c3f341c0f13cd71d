/*
 * A live rank row for one user, showing wealth, an online mask, a highlight and an avatar. Each
 * UpdateRankInfo call records the user id, refreshes the texts and mask, and starts a fresh avatar
 * load. FlutterCoint sends a coin animation toward this row.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RealtimeRankInfo : MonoBehaviour {

    private Text Wealth;
    private RawImage Headimg;
    private Transform mask;
    private Image img_Hightlight;
    /// <summary>
    /// Recorded on each update, so other code can match this row to a user.
    /// </summary>
    public int userID;
    private bool isGetHeadimg;

    void Awake () {
        Wealth = transform.Find("Wealth").GetComponentInChildren<Text>();
        Headimg = transform.Find("Headimg").GetComponentInChildren<RawImage>();
        mask = transform.Find("mask").transform;
        img_Hightlight = transform.Find("img_Hightlight").GetComponentInChildren<Image>();
    }

    public void UpdateRankInfo(UInfo uinfo) {
        userID = uinfo.Userid;
        Wealth.text = string.Format("{0:N0}", uinfo.Wealth);
        // States 1, 2 and 3 hide the mask, show it, or deactivate the row; other values change
        // nothing.
        if (uinfo.State == 1) {
            mask.transform.localScale = Vector3.zero;
        } else if (uinfo.State == 2) {
            mask.transform.localScale = Vector3.one;
        }
        else if (uinfo.State == 3) {
            Hide();
        }
        // Every call with a URL starts a new download; isGetHeadimg is not checked here.
        if (!string.IsNullOrEmpty(uinfo.Headimg)) {
            StartCoroutine(GetHeadimg(uinfo.Headimg));
        } else {
            Headimg.texture = AppPlayerData.GetHeadPic(uinfo.Userid);
        }
    }

    public void SetHightLight(bool enable) {
        img_Hightlight.enabled = enable;
    }

    public void Hide() {
        gameObject.SetActive(false);
    }

    private IEnumerator GetHeadimg(string url) {
        WWW www = new WWW(url);
        while (!www.isDone) {
            yield return null;
        }
        if (www.error == null) {
            Headimg.texture = www.texture;
        }
        isGetHeadimg = false;
    }

    /// <summary>
    /// Asks the UICoin page to run Flutter from the given point to this row's position.
    /// </summary>
    public void FlutterCoint(Vector3 from) {
        Flappy.UI.FlappyUIPage.CallPageMethod<UICoin>("Flutter", from, transform.position);
    }
}
