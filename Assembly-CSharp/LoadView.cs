/*
 * View for the loading scene: Awake binds the UI root to this transform in ScreenSpaceCamera mode,
 * and Start opens the UILoad page.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using Flappy.UI;

public class LoadView : View
{
    protected override void Awake()
    {
        base.Awake();
        Debug.Log("LoadView");
        FlappyUIRoot.InitRoot(transform, renderMode: RenderMode.ScreenSpaceCamera);
    }

    protected override void Start()
    {
        base.Start();
        FlappyUIPage.ShowPage<UILoad>();
    }
}
