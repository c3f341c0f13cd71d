/*
 * FSM state Return: steers the fish straight toward AttackOrigonPos and fires ReturnArrive once
 * the fish is within 6 units.
 */
using UnityEngine;

public class ReturnState : FSMState
{
    private Vector3 attackPos;
    private Transform transform;
    private OfflineFish newFish;
    //移动速度 
    private float speed = 3;

    public ReturnState(FSMSystem fsm, GameObject self) : base(fsm, self)
    {
        stateID = StateID.Return;
        transform = self.transform;
    }

    public override void DoBeforeEntering()
    {
        // Speed is copied on each entry, so a change on the fish applies only after the next
        // entry.
        newFish = self.GetComponent<OfflineFish>();
        speed = newFish.Speed;
    }

    public override void Act()
    {
        transform.LookAt(newFish.AttackOrigonPos);
        // Steps along the facing direction at speed units per second, whatever the frame rate.
        Vector3 dir = transform.forward * speed * Time.deltaTime;
        transform.position += dir;
    }

    public override void Reason()
    {
        float curdis = Vector3.Distance(transform.position, newFish.AttackOrigonPos);
        if (curdis < 6)
        {
            fsm.PerformTransition(Transition.ReturnArrive);
        }
    }


}
