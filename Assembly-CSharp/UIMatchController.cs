using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;
using strange.extensions.context.impl;

/// <summary>
/// The page of the Match scene; it leads back to the lobby.
/// </summary>
public class UIMatchController : FlappyUIPage
{
    /// <summary>
    /// Back to the lobby
    /// </summary>
    private Button btn_Back;

    [Inject]
    public RequestLoadSceneSignal RequestLoadSceneSignal { get; set; }

    public UIMatchController() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
        btn_Back = transform.Find("btn_Back").GetComponent<Button>();
        btn_Back.onClick.AddListener(() => { RequestLoadSceneSignal.Dispatch("Lobby"); });
    }
}
