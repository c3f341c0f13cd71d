/*
 * FSM state Init: caches the OfflineFish component, logs its state ID on entry and does nothing
 * each frame.
 */
using UnityEngine;
using DG.Tweening;

public class InitState : FSMState
{
    OfflineFish _fish;
    public InitState(FSMSystem fsm, GameObject self) : base(fsm, self)
    {
        stateID = StateID.Init;
        _fish = self.GetComponent<OfflineFish>();
    }

    public override void DoBeforeEntering()
    {
        Debug.Log(stateID);
    }


    public override void Act()
    {

    }

    public override void Reason()
    {

    }
}
