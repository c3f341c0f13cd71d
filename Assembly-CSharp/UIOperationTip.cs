using Flappy.UI;

/// <summary>
/// The control hint: in the one- and two-handed modes, tells the player to drag the screen to look
/// around.
/// </summary>
public class UIOperationTip : FlappyUIPage
{
    public UIOperationTip() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }
}
