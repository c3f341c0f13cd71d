using UnityEngine;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Flappy.UI;

/// <summary>
/// The view controls of the offline game: turn the view back to the centre, and the AR backdrop
/// on or off.
/// </summary>
public class UIGameController : FlappyUIPage
{
    [Inject]
    public ActorModel ActorModel { get; set; }

    public UIGameController() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        Context.firstContext.injectionBinder.injector.Inject(this);

        transform.Find("btn_Recenter").GetComponent<Button>().onClick.AddListener(OnClickRecenter);
        transform.Find("tgl_AR").GetComponent<Toggle>().onValueChanged.AddListener(OnToggleAR);
    }

    private void OnClickRecenter()
    {
        ActorModel.GetActor<SmaterViewActor>().Recenter();
    }

    private void OnToggleAR(bool isOn)
    {
        ActorModel.GetActor<ARActor>().SwitchAR(isOn);
    }
}
