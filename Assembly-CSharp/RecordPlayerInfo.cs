/*
 * One player's row in a battle's detail view. OnEnable caches the child widgets. Init fills in the
 * nickname, the avatar (downloaded or local), wealth, bullets, a master marker and colour-coded
 * scores, then shows the row by scale. Hide collapses the row to zero scale instead of
 * deactivating it.
 */
using System.Collections;
using System.Collections.Generic;
using Talberex;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIRecordDetail
/// 玩家一局游戏信息控制
/// </summary>
public class RecordPlayerInfo : MonoBehaviour {

    private Text Nickname;
    private RawImage Headimg;
    private Text Wealth;
    private Text Bullet;
    private Text Score;
    private Text ScoreTotal;
    private Transform Master;

    /// <summary>
    /// Lookups run on every enable; Init depends on them having run at least once.
    /// </summary>
    void OnEnable() {
        Nickname = transform.Find("Nickname").GetComponent<Text>();
        Headimg = transform.Find("Headimg").GetComponentInChildren<RawImage>();
        Wealth = transform.Find("GameObject/Wealth").GetComponentInChildren<Text>();
        Bullet = transform.Find("GameObject/Bullet").GetComponentInChildren<Text>();
        Master = transform.Find("Master").transform;
        Score = transform.Find("Score").GetComponent<Text>();
        ScoreTotal = transform.Find("ScoreTotal").GetComponent<Text>();
    }
    public void Init(UInfo uInfo) {
        // Replaces the substring 游客 in the nickname with the localized text for "other6".
        string nickname = uInfo.Nickname.Replace("游客", LanguageMgr.instance.GetText("other6"));
        Nickname.text = string.Format("{0}", nickname);
        if (uInfo.Headimg != string.Empty) {
            StartCoroutine(GetHeadimg(Headimg, uInfo.Headimg));
        } else {
            Headimg.texture = AppPlayerData.GetHeadPic(uInfo.Userid);
        }
        Wealth.text = string.Format("{0:N0}", uInfo.Wealth);
        Bullet.text = string.Format("{0:N0}", uInfo.Bullet);
        // Only Master == 1 shows the marker; any other value hides it.
        if (uInfo.Master == 1) {
            Master.transform.localScale = Vector3.one;
        } else {
            Master.transform.localScale = Vector3.zero;
        }
        Score.text = string.Format("{0:N0}", uInfo.Score);
        ScoreTotal.text = string.Format("{0:N0}", uInfo.ScoreTotal);
        // Non-negative scores are red and negative ones green; for example, 0 is red and -5 is
        // green.
        if (uInfo.Score >= 0) {
            Score.color = Color.red;
        } else {
            Score.color = Color.green;
        }
        ScoreTotal.text = string.Format("{0:N0}", uInfo.ScoreTotal);
        if (uInfo.ScoreTotal >= 0) {
            ScoreTotal.color = Color.red;
        } else {
            ScoreTotal.color = Color.green;
        }
        transform.localScale = Vector3.one;
    }
    public void Hide() {
        transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// On a download error the RawImage keeps whatever texture it had.
    /// </summary>
    private IEnumerator GetHeadimg(RawImage rawImage, string headimg) {
        WWW www = new WWW(headimg);
        while (!www.isDone) {
            yield return null;
        }
        if (www.error == null) {
            rawImage.texture = www.texture;
        }
    }
}
