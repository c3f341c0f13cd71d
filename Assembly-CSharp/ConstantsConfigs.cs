/// <summary>
/// Serializable container whose only field is an array of ConstantsConfig entries.
/// </summary>
[System.Serializable]
public class ConstantsConfigs
{
    public ConstantsConfig[] ConstantsList;
}
