/*
 * Popup page with no behaviour of its own beyond the base class's popup settings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Flappy.UI;

/// <summary>
/// 界面描述：新手教程界面
/// </summary>
public class UISceneIntroduced : FlappyUIPage
{
    public UISceneIntroduced() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None)
    {
    }
}
