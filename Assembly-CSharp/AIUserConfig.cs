/// <summary>
/// Serializable settings for one AI user: ID, level, interval, rotate-angle bounds and probability.
/// </summary>
[System.Serializable]
public class AIUserConfig
{
    public int ID;
    public int level;
    public float Interval;
    public float MinRotateAngle;
    public float MaxRotateAngle;
    public int Probability;
}
