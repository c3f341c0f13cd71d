/*
 * Fills one seat in a room view with a player's avatar, nickname and master marker, and hides the
 * seat's info block by zero scale. OnEnable looks up the child parts each time the object is
 * enabled, so the object must have been active before Init or Hide runs. The nickname's guest
 * label is swapped for its localized text.
 */
using System.Collections;
using System.Collections.Generic;
using Talberex;
using UnityEngine;
using UnityEngine.UI;

public class RoomDetailedInfo : MonoBehaviour {
    private Transform Info;
    private RawImage Headimg;
    private Transform Master;
    private Text Nickname;
    private Transform ButtonInvitation;

    void OnEnable() {
        Info = transform.Find("Info");
        Headimg = Info.Find("Headimg").GetComponentInChildren<RawImage>();
        Master = Info.Find("Master");
        Nickname = Info.Find("img_Nickname_bg/Nickname").GetComponent<Text>();
        ButtonInvitation = transform.Find("ButtonInvitation");
    }
    public void Hide() {
        Info.localScale = Vector3.zero;
    }

    private IEnumerator GetHeadimg(string headimg) {
        using (WWW www = new WWW(headimg)) {
            while (!www.isDone) {
                yield return null;
            }
            // A failed download leaves the built-in avatar from Init in place.
            if (www.error == null) {
                Headimg.texture = www.texture;
            }
        }
    }

    public void Init(UInfo uInfo) {
        // The built-in avatar shows at once and is replaced if the URL download succeeds.
        Headimg.texture = AppPlayerData.GetHeadPic(uInfo.Userid);
        string nickname = uInfo.Nickname.Replace("游客", LanguageMgr.instance.GetText("other6"));
        Nickname.text = string.Format("{0}", nickname);
        // Only a Master value of 1 shows the marker; any other value hides it.
        if (uInfo.Master == 1) {
            Master.transform.localScale = Vector3.one;
        } else {
            Master.transform.localScale = Vector3.zero;
        }
        if (!string.IsNullOrEmpty(uInfo.Headimg)) {
            StartCoroutine(GetHeadimg(uInfo.Headimg));
        }
        Info.localScale = Vector3.one;
    }
}
