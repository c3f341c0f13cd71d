namespace Flappy.UI
{
    /// <summary>
    /// Layer of a page under the UI root. A page of a higher layer stays in front of the pages of
    /// the lower ones: Normal pages at the back, Fixed pages over them, PopUp pages in front.
    /// </summary>
    public enum UIType
    {
        Normal,
        Fixed,
        PopUp,
    }
}
