using System.Collections;
using UnityEngine;
using Flappy.UI;

/// <summary>
/// Warns of a fish hitting the glass from out of view: a mark on the left or the right edge of
/// the screen for a few seconds.
/// </summary>
public class UIBeHit : FlappyUIPage
{
    private GameObject img_Left;
    private GameObject img_Right;

    public UIBeHit() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        img_Left = transform.Find("img_Left").gameObject;
        img_Right = transform.Find("img_Right").gameObject;
        img_Left.SetActive(false);
        img_Right.SetActive(false);
    }

    /// <summary>
    /// Shows the mark of one side for that many seconds.
    /// </summary>
    public void Show(bool isLeft, int time)
    {
        GameObject mark = isLeft ? img_Left : img_Right;
        mark.SetActive(true);
        _updateMono.StartCoroutine(WaitHide(mark, time));
    }

    IEnumerator WaitHide(GameObject mark, int time)
    {
        yield return new WaitForSeconds(time);
        mark.SetActive(false);
    }
}
