using UnityEngine;
using Flappy.UI;

/// <summary>
/// The octopus boss's mark on the mini map; data is its position on the 354-unit map panel,
/// centred on the panel. It stays until the boss dies.
/// </summary>
public class UIBossBorn : FlappyUIPage
{
    private Transform img_Boss;

    public UIBossBorn() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        img_Boss = transform.Find("img_Map/img_Boss");
    }

    public override void Refresh()
    {
        img_Boss.localPosition = (Vector3)data;
    }
}
