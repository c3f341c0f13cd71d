/*
 * FSM state Swim: on entry it starts the spline mover and snaps the fish to its route object. Each
 * frame it copies the route's rotation and eases toward the route's position by a Time.deltaTime
 * fraction.
 */
using UnityEngine;

public class SwimState : FSMState
{
    OfflineFish _fish;
    public SwimState(FSMSystem fsm, GameObject self) : base(fsm, self)
    {
        stateID = StateID.Swim;
        _fish = self.GetComponent<OfflineFish>();
    }

    public override void DoBeforeEntering()
    {
        _fish.SplineMove.StartMove();
        _fish.transform.position = _fish.RouteObj.transform.position;
    }

    public override void Act()
    {
        _fish.transform.localEulerAngles = _fish.RouteObj.transform.localEulerAngles;
        _fish.transform.position = Vector3.Lerp(_fish.transform.position, _fish.RouteObj.transform.position, Time.deltaTime);
    }

    public override void Reason()
    {

    }
}
