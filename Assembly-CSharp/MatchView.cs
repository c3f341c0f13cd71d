/*
 * On Awake, roots the page system here and shows the match controller page.
 */
using Flappy.UI;
using strange.extensions.mediation.impl;

public class MatchView : View
{
    protected override void Awake()
    {
        base.Awake();
        FlappyUIRoot.InitRoot(transform);
        FlappyUIPage.ShowPage<UIMatchController>();
    }
}
