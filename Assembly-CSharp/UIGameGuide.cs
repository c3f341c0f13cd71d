using System;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// The game guide: how to play, shown on the first game. data is an Action run once when the guide
/// closes.
/// </summary>
public class UIGameGuide : FlappyUIPage
{
    Button btn_Close;

    public UIGameGuide() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        btn_Close = transform.Find("btn_Close").GetComponent<Button>();
        btn_Close.onClick.AddListener(Hide);
    }

    public override void Hide()
    {
        base.Hide();
        // The action is dropped before it runs, so closing again does not run it twice.
        Action action = data as Action;
        data = null;
        if (action != null)
        {
            action();
        }
    }
}
