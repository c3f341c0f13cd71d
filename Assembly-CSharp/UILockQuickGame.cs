/*
 * A normal page with no behavior beyond its base settings.
 */
using Flappy.UI;

public class UILockQuickGame : FlappyUIPage
{
    public UILockQuickGame() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) {
    }
}
