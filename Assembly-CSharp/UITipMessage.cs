/*
 * Pops up the message passed as page data and closes it on the next left mouse click or touch.
 * Each Refresh sets the text and adds an Updater whose action checks for the click, hides the
 * page, and returns isActived.
 */
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class UITipMessage : FlappyUIPage
{
    Text _txt_Content;

    public UITipMessage() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        _txt_Content = transform.GetComponentInChildren<Text>();
    }

    public override void Refresh()
    {
        // With the as cast, non-string data leaves the text null.
        _txt_Content.text = data as string;

        // A new Updater component is added to this object on every Refresh.
        Updater _updater = gameObject.AddComponent<Updater>();
        _updater.AddAction(() =>
        {
            if (Input.GetMouseButtonDown(0))
            {
                Hide();
            }
            return isActived;
        }, null);
    }
}
