namespace Flappy.UI
{
    /// <summary>
    /// What showing a page does to the other pages. Every page of this game leaves them as they
    /// are.
    /// </summary>
    public enum UIMode
    {
        DoNothing,
    }
}
