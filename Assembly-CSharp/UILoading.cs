/*
 * Loading popup that turns its spinner's ObjectRotate on when refreshed and off when hidden.
 */
using Flappy.UI;
using UnityEngine;

public class UILoading : FlappyUIPage
{
    Transform spinner;
    ObjectRotate objRotate;

    public UILoading() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        spinner = transform.GetChild(0).transform;
        objRotate = spinner.GetComponent<ObjectRotate>();
    }

    public override void Refresh()
    {
        base.Refresh();
        Debug.Log("UILoading");
        // If the spinner lacks ObjectRotate, Unity's null test skips it.
        if (objRotate)
        {
            objRotate.enabled = true;
        }
    }

    public override void Hide()
    {
        base.Hide();

        // Stopping it on Hide leaves the spinner still while unseen.
        if (objRotate)
        {
            objRotate.enabled = false;
        }
    }
}
