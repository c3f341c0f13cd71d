using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// The glass cracks where the player was hit (data: the screen position) and the bullets lost are
/// shown there; the page hides itself after a second.
/// </summary>
public class UIGlassBoom : FlappyUIPage
{
    private Transform img_Boom;
    private Text txt_ReduceCount;

    public UIGlassBoom() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        img_Boom = transform.Find("img_Boom");
        txt_ReduceCount = transform.Find("img_Boom/txt_ReduceCount").GetComponent<Text>();
    }

    public override void Refresh()
    {
        img_Boom.position = (Vector3)data;

        // A new hit restarts the second, so the page stays for a full second after the last hit.
        _updateMono.StopAllCoroutines();
        _updateMono.StartCoroutine(WaitHide());
    }

    /// <summary>
    /// Shows the change of bullets, e.g. -6.
    /// </summary>
    public void ShowReduceCount(int count)
    {
        txt_ReduceCount.text = count.ToString();
    }

    IEnumerator WaitHide()
    {
        yield return UnityConstant.wait1s;
        Hide();
    }
}
