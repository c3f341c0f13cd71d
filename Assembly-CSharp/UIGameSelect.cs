/*
 * Reads the detail flag from GameModel into a toggle; flipping the toggle writes the flag back and
 * has FishsActor show or hide the fish details.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.context.impl;
using Flappy.UI;

/// <summary>
/// Shows or hides the fish details (the price over each fish) in the offline game.
/// </summary>
public class UIGameSelect : FlappyUIPage
{
    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public ActorModel ActorModel { get; set; }

    public UIGameSelect() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        // Injection must run first, because the next lines read GameModel.
        Context.firstContext.injectionBinder.injector.Inject(this);

        Toggle tgl_Detailed = transform.Find("tgl_Detailed").GetComponent<Toggle>();
        tgl_Detailed.isOn = GameModel.IsDetailed.Value;
        // The listener is added after isOn is set, so the starting value does not call
        // OnToggleDetailed or SwitchDetails.
        tgl_Detailed.onValueChanged.AddListener(OnToggleDetailed);
    }

    private void OnToggleDetailed(bool isOn)
    {
        GameModel.IsDetailed.Value = isOn;
        ActorModel.GetActor<FishsActor>().SwitchDetails(isOn);
    }
}
