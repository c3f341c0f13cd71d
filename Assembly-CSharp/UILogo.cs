using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// The game logo over the first lobby screen and the scene-change screen. UISign fades it out
/// after login through SetImgColor.
/// </summary>
public class UILogo : FlappyUIPage
{
    private Image img_Logo;

    public UILogo() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        img_Logo = transform.Find("img_Logo").GetComponent<Image>();
    }

    /// <summary>
    /// Tints the logo; the alpha of the colour fades it.
    /// </summary>
    public void SetImgColor(Color color)
    {
        img_Logo.color = color;
    }
}
