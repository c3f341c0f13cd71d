/*
 * Shows a summary of one recorded battle for the local player. Awake maps the head slots and
 * ranking toggles by 1-based position, taken from child order. Init reads the first battle in the
 * list: it shows its date, finds the local player's rank among the sorted users, and fills in
 * wealth and bullets. It then loads each user's avatar into the matching slot and dims the unused
 * slots. Clicking the panel opens the detail page with the whole list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Flappy.UI;
using Talberex;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIRecord
/// 玩家一局游戏信息控制
/// </summary>
public class PanelRecordPlayerInfo : MonoBehaviour {

    /// <summary>
    /// Keys are slot numbers, child index + 1. All three dictionaries use this numbering, so slot n
    /// in each belongs to rank n.
    /// </summary>
    private Dictionary<int, Transform> MaskDictionary = new Dictionary<int, Transform>(4);
    private Dictionary<int, RawImage> RawImageDictionary = new Dictionary<int, RawImage>(4);
    private Dictionary<int, Toggle> toggleDictionary = new Dictionary<int, Toggle>(4);
    private Transform Headimgs;
    private Text Wealth;
    private Text Bullet;
    private Text Date;
    private Transform Rankings;
    private Button ButtonDetailed;
    private List<Battle> battleList;
    private DateTime startTime;
    private Color usedSlotColor = new Color(1, 1, 1, 1);
    private Color emptyMaskColor = new Color(1, 1, 1, 0.07f);
    private Color emptyHeadColor = new Color(1, 1, 1, 0.23f);

    void Awake () {
        Headimgs = transform.Find("Headimgs").transform;
        for (int i = 0; i < Headimgs.transform.childCount; i++) {
            // Each child of Headimgs holds its mask as its first child, and the avatar RawImage
            // sits under that mask.
            MaskDictionary.Add(i + 1, Headimgs.transform.GetChild(i).GetChild(0).transform);
            RawImageDictionary.Add(i + 1, MaskDictionary[i + 1].GetComponentInChildren<RawImage>());
        }
        Date = transform.Find("Date").transform.GetComponent<Text>();
        Wealth = transform.Find("Wealth").transform.GetComponentInChildren<Text>();
        Bullet = transform.Find("Bullet").transform.GetComponentInChildren<Text>();
        Rankings = transform.Find("Ranking").transform;

        for (int i = 0; i < Rankings.transform.childCount; i++) {
            toggleDictionary.Add(i + 1, Rankings.transform.GetChild(i).transform.GetComponent<Toggle>());
        }
        ButtonDetailed = transform.GetComponent<Button>();
        ButtonDetailed.onClick.AddListener(GetDetailedInfo);
        // The Unix epoch converted to local time, so adding a battle's seconds gives its local
        // date and time.
        startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
    }

    void Start () {

    }

    /// <summary>
    /// battleList must be non-empty; only element 0 is displayed, while the whole list goes to the
    /// detail page.
    /// </summary>
    internal void Init(List<Battle> battleList) {
        gameObject.SetActive(true);
        this.battleList = battleList;
        // The battle's date is turned into a string and parsed as a count of seconds since the
        // epoch.
        DateTime date = startTime.AddSeconds(long.Parse(battleList[0].date.ToString()));
        Date.text = string.Format("{0}", date.ToString("MM/dd HH:mm"));
        Users users = battleList[0].users;
        List<UInfo> userInfo = SingletonMonoBehavioure<TalberexTools>.instance.UserSort(users);
        // tmpRank counts sorted users up to and including the local player, so a local player in
        // third place turns on toggle 3. If the local player is absent, it ends at the user count
        // and the wealth and bullet texts keep their old values.
        int tmpRank = 0;
        foreach (UInfo u in userInfo) {
            tmpRank++;
            if (u.Userid == AppPlayerData.uinfo.Userid) {
                Wealth.text = string.Format("{0:N0}", u.Wealth);
                Bullet.text = string.Format("{0:N0}", u.Bullet);
                break;
            }
        }
        toggleDictionary[tmpRank].isOn = true;
        int index = 1;
        foreach (UInfo u in userInfo) {
            // A null Headimg also takes this branch, where GetHeadimg stops at once and leaves the
            // slot's texture unchanged.
            if (u.Headimg != string.Empty) {
                StartCoroutine(GetHeadimg(index, u.Headimg));
            } else {
                // index follows sort order, so each avatar lands in the slot of its rank.
                RawImageDictionary[index].texture = AppPlayerData.GetHeadPic(u.Userid);
            }
            index++;
        }
        // Slots beyond the player count are dimmed: mask alpha 0.07 and head alpha 0.23. For
        // example, 3 players in 4 slots dims slot 4 only.
        for (int i = 1; i <= RawImageDictionary.Count; i++) {
            if (i <= userInfo.Count) {
                MaskDictionary[i].GetComponent<Image>().color = usedSlotColor;
                RawImageDictionary[i].color = usedSlotColor;
            } else {
                MaskDictionary[i].GetComponent<Image>().color = emptyMaskColor;
                RawImageDictionary[i].color = emptyHeadColor;
            }
        }
        transform.localScale = Vector3.one;
    }
    private void GetDetailedInfo() {
        FlappyUIPage.ShowPage<UIRecordDetail>(battleList);
    }

    /// <summary>
    /// Polls once per frame until the download finishes. On error the slot keeps its previous
    /// texture, and the slot is scaled to one either way.
    /// </summary>
    private IEnumerator GetHeadimg(int index, string headimg) {
        if (string.IsNullOrEmpty(headimg)) {
            yield break;
        }
        using (WWW www = new WWW(headimg)) {
            while (!www.isDone) {
                yield return null;
            }
            if (www.error == null) {
                RawImageDictionary[index].texture = www.texture;
            }
        }
        if (RawImageDictionary.ContainsKey(index)) {
            RawImageDictionary[index].transform.localScale = Vector3.one;
        }
    }
}
