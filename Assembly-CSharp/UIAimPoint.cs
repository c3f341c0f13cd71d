using UnityEngine;
using Flappy.UI;

/// <summary>
/// The aim point: the aim mark of the offline cannons. It rests in the middle of the screen and moves to
/// the screen point of a locked target.
/// </summary>
public class UIAimPoint : FlappyUIPage
{
    Transform img_AimPoint;

    public UIAimPoint() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        img_AimPoint = transform.Find("img_AimPoint");
    }

    public override void Refresh()
    {
        ResetPosition();
    }

    /// <summary>
    /// Back to the middle of the screen.
    /// </summary>
    public void ResetPosition()
    {
        img_AimPoint.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
    }

    /// <summary>
    /// A screen point; its depth is dropped.
    /// </summary>
    public void SetFirePointPosition(Vector3 position)
    {
        img_AimPoint.position = new Vector3(position.x, position.y, 0);
    }

    public void SetFirePointScale(Vector3 scale)
    {
        img_AimPoint.localScale = scale;
    }
}
