/*
 * Picks an AI opponent config for a round and registers it under a user ID. SetAIUser passes the
 * current Round to SetAIUserID. GetAIUsers finds the round's config list. SelectAIUser and
 * CalcProbability then choose one entry by weighted rolls. LoadConfig must run before any
 * selection, because GetAIUsers reads _configs.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class AIUserModel
{
    private OfflineRoundConfigs _configs;
    public Dictionary<int, AIUserConfig> UserIDAIUserConfigDict = new Dictionary<int, AIUserConfig>();

    public AIUserModel()
    {
    }

    public void LoadConfig(OfflineRoundConfigs configs){
        _configs = configs;
    }

    public void ClearAIUser()
    {
        UserIDAIUserConfigDict.Clear();
    }

    public int Round { get; set; }

    public void SetAIUser(int userID)
    {
        SetAIUserID(Round, userID);
    }

    public void SetAIUserID(int roundID, int userID)
    {
        // Rounds are searched from the last config to the first, so the latest RoundID below the
        // requested round wins.
        var aIUserConfigArray = GetAIUsers(roundID);
        var aiUserConfig = SelectAIUser(aIUserConfigArray);
        aiUserConfig.ID = userID;

        // A userID that is already registered keeps its first entry, and the newly selected config
        // is not stored.
        if (!UserIDAIUserConfigDict.ContainsKey(userID))
        {
            UserIDAIUserConfigDict.Add(userID, aiUserConfig);
        }
    }

    private AIUserConfig[] GetAIUsers(int roundID)
    {
        var reverse = _configs.OfflineRoundConfigArray.Reverse();
        // The test is strict. For example, with RoundIDs 0, 5 and 10, roundID 7 scans 10, 5, 0 and
        // stops at 5. A roundID of exactly 5 would fall back to the config with RoundID 0.
        var roundConfig = reverse.FirstOrDefault(r => roundID > r.RoundID);
        return roundConfig.AIUserConfigs;
    }

    private AIUserConfig SelectAIUser(AIUserConfig[] aIUserConfigs)
    {
        if (aIUserConfigs == null || aIUserConfigs.Length <= 0)
        {
            return null;
        }

        return CalcProbability(aIUserConfigs);
    }

    private AIUserConfig CalcProbability(AIUserConfig[] aIUserConfigs)
    {
        foreach (var aIUserConfig in aIUserConfigs)
        {
            // The upper bound is exclusive, so each entry gets its own roll from 0 to 100. An
            // entry with Probability 30 passes on 30 of the 101 possible values, and earlier
            // entries get the first chance.
            var roll = Random.Range(0, 101);
            if (roll < aIUserConfig.Probability)
            {
                return aIUserConfig;
            }
        }
        
        // If no entry passes its roll, one entry is picked uniformly; the exclusive upper bound
        // keeps the index in range.
        return aIUserConfigs[Random.Range(0, aIUserConfigs.Length)];
    }
}
