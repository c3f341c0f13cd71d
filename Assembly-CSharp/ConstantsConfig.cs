/// <summary>
/// Serializable named constant: a string id, an integer value and a description.
/// </summary>
[System.Serializable]
public class ConstantsConfig
{
    public string id;
    public int num;
    public string description;
}
