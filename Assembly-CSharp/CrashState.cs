/*
 * FSM state that, on entry, places the fish, aims it at the main camera and moves it there with an
 * added Movement component. On arrival the fish dies and CrashArrive fires; Act and Reason are
 * empty, so all the work happens in that callback.
 */
using UnityEngine;


public class CrashState : FSMState
{
    OfflineFish fish;
    float speed = 12;

    public CrashState(FSMSystem fsm, GameObject self) : base(fsm, self)
    {
        stateID = StateID.Crash;
    }

    public override void DoBeforeEntering()
    {
        fish = self.GetComponent<OfflineFish>();
        // This is the camera's forward direction scaled by 30, measured from the world origin
        // rather than from the camera position.
        fish.transform.position = Camera.main.transform.forward * 30;
        fish.transform.LookAt(Camera.main.transform.position);
        fish.name = "FirstAttackFish";
        var move = fish.gameObject.AddComponent<Movement>();
        move.MoveTo(Camera.main.transform.position, speed, () =>
        {
            fish.DeathFish();
            fsm.PerformTransition(Transition.CrashArrive);
        });
    }

    public override void Act()
    {

    }

    public override void Reason()
    {
    }
}
