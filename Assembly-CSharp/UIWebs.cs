/*
 * A fixed-layer page for net effects: PlayWeb takes a pooled net named "Web" plus the bullet ID,
 * e.g. bullet 3 gives "Web3", parents it here and plays it at the hit point's main-camera screen
 * position.
 */
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// 创建渔网
/// </summary>
public class UIWebs : FlappyUIPage
{
    public UIWebs() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {

    }

    public void PlayWeb(Vector3 colliPoint, int bulletId)
    {
        GameObject webGO = PoolManager.Instance.GetObject("Web" + bulletId);
        webGO.transform.parent = this.transform;
        Web web = webGO.GetComponentInChildren<Web>();
        web.UseWeb(Camera.main.WorldToScreenPoint(colliPoint));
    }
}
