/*
 * A leaderboard row showing a user's nickname, wealth, online mask and avatar. UpdateRankInfo
 * refreshes the texts and visibility on every call, but fetches the avatar at most once per
 * isGetHeadimg cycle.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RankInfo : MonoBehaviour {

    private Text Wealth;
    private Text Nickname;
    private RawImage Headimg;
    private Transform mask;
    private bool isGetHeadimg;

    void Awake () {
        Wealth = transform.Find("Wealth").GetComponentInChildren<Text>();
        Nickname = transform.Find("Nickname").GetComponent<Text>();
        Headimg = transform.Find("Headimg").GetComponentInChildren<RawImage>();
        mask = transform.Find("mask").transform;
    }

    /// <summary>
    /// State 1 hides the mask, 2 shows it and 3 deactivates the row; any other value leaves the
    /// mask as it was.
    /// </summary>
    public void UpdateRankInfo(UInfo uinfo) {
        Nickname.text = string.Format("{0}", uinfo.Nickname);
        Wealth.text = string.Format("{0:N0}", uinfo.Wealth);
        if (uinfo.State == 1) {
            mask.transform.localScale = Vector3.zero;
        }
        else if (uinfo.State == 2) {
            mask.transform.localScale = Vector3.one;
        }else if (uinfo.State == 3) {
            Hide();
        }
        // Fetch the avatar once; the flag is cleared when a download ends, so the next update
        // fetches again. A hidden entry (state 3) cannot run the download, so it waits for an
        // update while shown.
        if (!isGetHeadimg && gameObject.activeInHierarchy) {           
            if (!string.IsNullOrEmpty(uinfo.Headimg)) {
                StartCoroutine(GetHeadimg(uinfo.Headimg));
            } else {
                // This local-picture branch still sets the flag, and nothing here clears it
                // afterwards, so later updates never fetch the avatar again.
                Headimg.texture = AppPlayerData.GetHeadPic(uinfo.Userid);
            }
            isGetHeadimg = true;
        }
    }
    public void Hide() {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// On a download error the previous texture stays; the flag is cleared either way, which allows
    /// the next update to retry.
    /// </summary>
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
}
