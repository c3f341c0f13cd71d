using Flappy.UI;

/// <summary>
/// The cannon hint: in the two-handed mode, points at the cannon that a touch fires.
/// </summary>
public class UIClickCannon : FlappyUIPage
{
    public UIClickCannon() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }
}
