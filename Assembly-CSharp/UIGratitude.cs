using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// Acknowledgements, opened from the settings page; its text comes from the prefab.
/// </summary>
public class UIGratitude : FlappyUIPage
{
    private Button ButtonClose;

    public UIGratitude() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        ButtonClose = transform.Find("Image/ButtonClose").GetComponent<Button>();
        ButtonClose.onClick.AddListener(Hide);
    }
}
