/*
 * A fixed page with no behavior beyond its base settings.
 */
using Flappy.UI;

public class UILockTips : FlappyUIPage
{
    public UILockTips() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) {
    }
}
