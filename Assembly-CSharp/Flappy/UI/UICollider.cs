namespace Flappy.UI
{
    /// <summary>
    /// Click blocker behind a page. No page of this game puts one behind itself.
    /// </summary>
    public enum UICollider
    {
        None,
    }
}
