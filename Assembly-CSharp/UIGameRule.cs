using Flappy.UI;

/// <summary>
/// The game rules tab of the help popup (UIHelp).
/// </summary>
public class UIGameRule : FlappyUIPage
{
    /// <summary>
    /// A popup with no logic of its own; its content comes from the prefab.
    /// </summary>
    public UIGameRule() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }
}
