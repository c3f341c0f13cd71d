/*
 * Holds three fire modes and switches between them. Initialize builds the lock, auto and forward
 * modes and makes forward the current mode without launching it. The auto mode shares FishsActor's
 * per-config lists of fish transforms. ChangeFireMode stops the current mode, picks one by
 * FireType and launches it.
 */
using UnityEngine;
using SWS;
using strange.extensions.mediation.impl;

/// <summary>
/// Fire mode action processing
/// </summary>
public class FireModeActor : EventActor
{
    // fire mode
    AutoFire AutoFire;
    LockFire LockFire;
    ForwardFire ForwardFire;
    public IFireMode currentFireMode;

    /// <summary> 注入Model </summary>
    [Inject]
    public GameModel GameModel { get; set; }
    [Inject]
    public ActorModel ActorModel { get; set; }

    public FireType FireType { get; set; }

    public void UpdateAutoFishing(bool isAdd, int fishConfigID)
    {
        // Valid only after Initialize, which creates AutoFire.
        AutoFire.UpdateAutoFishingFish(isAdd, fishConfigID);
    }
    public void ChangeFireMode(FireType fireType)
    {
        // Stop runs before the switch, so an unmatched FireType stops and then relaunches the same
        // mode.
        currentFireMode.Stop();
        FireType = fireType;
        switch (fireType)
        {
            case FireType.Forward:
                currentFireMode = ForwardFire;
                break;
            case FireType.Auto:
                currentFireMode = AutoFire;
                break;
            case FireType.Lock:
                currentFireMode = LockFire;
                break;
            default:
                break;
        }
        currentFireMode.Launch();
    }

    public override void Initialize()
    {
        LockFire = new LockFire();

        FishsActor fishsActor = ActorModel.GetActor<FishsActor>();
        // fishsActor is used without a null check, so FishsActor must be available from ActorModel
        // before Initialize runs.
        AutoFire = new AutoFire(fishsActor.configDictionary);

        ForwardFire = new ForwardFire(GameModel);

        currentFireMode = ForwardFire;
    }
}
