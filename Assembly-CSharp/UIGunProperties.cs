using Flappy.UI;

/// <summary>
/// The gun properties tab of the help popup (UIHelp).
/// </summary>
public class UIGunProperties : FlappyUIPage
{
    /// <summary>
    /// A popup with no logic of its own; its content comes from the prefab.
    /// </summary>
    public UIGunProperties() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }
}
