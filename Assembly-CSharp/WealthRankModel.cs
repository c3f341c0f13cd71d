/*
 * Keeps a local top-ten wealth leaderboard in PlayerPrefs, with one set of keys per slot 0 to 9.
 * "Ranking" plus the slot number marks the slot as present, and the other keys hold wealth, user
 * ID, nickname and time. Initialize loads the present slots into WealthRankRecoreds. AddRank
 * merges a round's users by nickname, sorts by wealth from highest, keeps ten, and writes the
 * slots back. WealthRankRecored is a plain record with four properties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WealthRankRecored
{
    public int UserID { get; set; }

    public int Wealth { get; set; }

    public string NickName { get; set; }

    public string DateTimeStr { get; set; }
}

public class WealthRankModel
{
    private string rankingKey = "Ranking";
    private string wealthKey = "Wealth";
    private string nickNameKey = "NickName";
    private string dateTimeKey = "DateTimeStr";
    private string UserIDKey = "UserID";
    private const int RankCount = 10;

    public List<WealthRankRecored> WealthRankRecoreds = new List<WealthRankRecored>();

    private void DeleteKeys()
    {
        // Deletes all five keys for each of the ten slots.
        for (int index = 0; index < RankCount; index++)
        {
            PlayerPrefs.DeleteKey(rankingKey + index);
            PlayerPrefs.DeleteKey(wealthKey + index);
            PlayerPrefs.DeleteKey(nickNameKey + index);
            PlayerPrefs.DeleteKey(dateTimeKey + index);
            PlayerPrefs.DeleteKey(UserIDKey + index);
        }
    }

    public void Initialize()
    {
        WealthRankRecoreds = new List<WealthRankRecored>();

        for (int index = 0; index < RankCount; index++)
        {
            int rank = PlayerPrefs.GetInt(rankingKey + index, -1);
            // A slot is loaded only when its Ranking key is present; missing wealth and ID read as
            // -1, and missing strings as empty.
            if (rank != -1)
            {
                int wealth = PlayerPrefs.GetInt(wealthKey + index, -1);
                int userID = PlayerPrefs.GetInt(UserIDKey + index, -1);
                string nickName = PlayerPrefs.GetString(nickNameKey + index, string.Empty);
                string dateTimeStr = PlayerPrefs.GetString(dateTimeKey + index, string.Empty);

                WealthRankRecoreds.Add(new WealthRankRecored
                {
                    Wealth = wealth, NickName = nickName, DateTimeStr = dateTimeStr, 
                    UserID = userID
                });
            }
        }
    }

    public void AddRank(List<UInfo> users, string timeStr)
    {
        //已有的排行
        List<UInfo> oldRank = new List<UInfo>();
        foreach (var wealthRankRecored in WealthRankRecoreds)
        {
            foreach (var user in users)
            {
                //已经有的人排行 仅仅更新时间 或 出现更号 则替换
                if (wealthRankRecored.NickName == user.Nickname)
                {
                    // Matching uses the nickname, not the user ID. A stored record's wealth only
                    // goes up, and its time changes only when the wealth does.
                    if (wealthRankRecored.Wealth < user.Wealth)
                    {
                        wealthRankRecored.Wealth = user.Wealth;
                        wealthRankRecored.DateTimeStr = timeStr;
                    }
                    // A matched user is set aside even when their wealth is not higher, so they
                    // are not added again as a new record.
                    oldRank.Add(user);
                }
            }
        }
        foreach (var HasRankUser in oldRank)
        {
            // Matched users are removed from the caller's list itself.
            users.Remove(HasRankUser);
        }

        //新用户 直接添加
        foreach (var user in users)
        {
            WealthRankRecoreds.Add(new WealthRankRecored
            {
                NickName = user.Nickname,
                Wealth = user.Wealth,
                DateTimeStr = timeStr,
                UserID = user.Userid
            });
        }


        WealthRankRecoreds.Sort((WealthRankRecored x, WealthRankRecored y) =>
        {
            // Sorts from highest wealth; for x 300 and y 500 the result is 200, so 500 comes
            // first.
            return y.Wealth - x.Wealth;
        });

        // Removes entries from the end until at most RankCount remain.
        for (int i = WealthRankRecoreds.Count - 1; i >= RankCount; i--)
        {
            WealthRankRecoreds.RemoveAt(i);
        }

        int rankIndex = 0;
        foreach (var wealthRankRecored in WealthRankRecoreds)
        {
            if (rankIndex < RankCount)
            {
                // The Ranking value equals the slot index; Initialize only checks that it is not
                // -1.
                PlayerPrefs.SetInt(rankingKey + rankIndex, rankIndex);
                PlayerPrefs.SetInt(wealthKey + rankIndex, wealthRankRecored.Wealth);
                PlayerPrefs.SetInt(UserIDKey + rankIndex, wealthRankRecored.UserID);
                PlayerPrefs.SetString(nickNameKey + rankIndex, wealthRankRecored.NickName);
                PlayerPrefs.SetString(dateTimeKey + rankIndex, wealthRankRecored.DateTimeStr);

            }
            rankIndex++;
        }
    }
}
