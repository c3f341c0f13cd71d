/*
 * Shows one battle in detail. Show initializes lazily, then fills in the game number, local date
 * and duration. Sorted users go into the numbered RecordPlayerInfo slots, and the leftover slots
 * are hidden.
 */
using System.Collections.Generic;
using Talberex;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UIRecordDetail
/// 玩家一局游戏详细信息控制
/// </summary>
public class RecordPlayerInfos : MonoBehaviour {
    /// <summary>
    /// Keys are slot numbers, child index + 1 under "Info", in the same order as the sorted users.
    /// </summary>
    private Dictionary<int, RecordPlayerInfo> infoDictionary = new Dictionary<int, RecordPlayerInfo>(4);
    private Text GameNum;
    private Text Date;
    private Text Consuming;
    private System.DateTime startTime;
    private Transform Info;
    private bool isInit;

    /// <summary>
    /// Runs from the first Show rather than from Awake; isInit makes the lookups happen once.
    /// </summary>
    private void Init() {
        isInit = true;
        GameNum = transform.Find("GameNum").GetComponent<Text>();
        Date = transform.Find("Date").GetComponent<Text>();
        Consuming = transform.Find("Consuming").GetComponent<Text>();
        startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        Info = transform.Find("Info").transform;
        for (int i = 0; i < Info.transform.childCount; i++) {
            if (!infoDictionary.ContainsKey(i + 1)) {
                infoDictionary.Add(i + 1, Info.transform.GetChild(i).GetComponent<RecordPlayerInfo>());
            }
        }
    }

    public void Show(int gameNum, Battle battle) {
        if (!isInit) {
            Init();
        }
        gameObject.SetActive(true);
        // The battle's date is seconds since the Unix epoch, added to the local epoch from Init.
        System.DateTime date = startTime.AddSeconds(long.Parse(battle.date.ToString()));
        // 02/28 20:33
        Date.text = string.Format(LanguageMgr.instance.GetText("tips12"), date.ToString ("MM/dd HH:mm"));
        // consuming is split into minutes and seconds; for example, 125 gives 2 and 5.
        Consuming.text = string.Format(LanguageMgr.instance.GetText("tips13"), battle.consuming/60, battle.consuming%60);
        GameNum.text = string.Format(LanguageMgr.instance.GetText("title5"), gameNum);
        Users users = battle.users;
        List<UInfo> userInfo = SingletonMonoBehavioure<TalberexTools>.instance.UserSort(users);
		// Post-increment puts the nth sorted user in slot n; more users than slots throws
		// KeyNotFoundException.
		int tmpRank = 1;
        foreach (UInfo u in userInfo) {
            infoDictionary[tmpRank++].Init(u);
        }
        // For example, 3 users and 4 slots hides slot 4 only.
        for (int i = userInfo.Count + 1; i <= infoDictionary.Count; i++) {
            infoDictionary[i].Hide();
        }
    }
}
