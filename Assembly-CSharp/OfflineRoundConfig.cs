/// <summary>
/// Serializable round record: a round ID with its AI user settings.
/// </summary>
[System.Serializable]
public class OfflineRoundConfig
{
    public int RoundID;
    public AIUserConfig[] AIUserConfigs;
}
