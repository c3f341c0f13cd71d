/// <summary>
/// Random picks from collections.
/// </summary>
public static class RandomTools
{
    /// <summary>
    /// One element of the array, each equally likely.
    /// </summary>
    public static T RandomPick<T>(T[] items)
    {
        return items[UnityEngine.Random.Range(0, items.Length)];
    }
}
