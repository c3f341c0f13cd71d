/*
 * Fixed page that adds nothing beyond its base page settings.
 */
using Flappy.UI;

public class UI360Tips : FlappyUIPage {
	public UI360Tips() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) { }

}
