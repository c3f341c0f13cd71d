using UnityEngine;


public class AttackState : FSMState
{
    Transform transform;
    Vector3 _target;
    float time;
    Vector3 originEulerAngles;
    /// <summary> start position </summary>
    Vector3 originPosition;
    float distance;
    OfflineFish fish;
    float incline = 30;

    public AttackState(FSMSystem fsm, GameObject self) : base(fsm, self)
    {
        stateID = StateID.Attack;
        transform = self.transform;
        // The camera position is captured once, so later camera moves are not followed.
        _target = Camera.main.transform.position;

        fish = self.GetComponent<OfflineFish>();
    }

    public override void DoBeforeEntering()
    {
        //Start attacking the fish, the spline stops moving, attacking the player
        time = 0;
        // Reset on each entry, so a fish that returns and attacks again starts its weave from
        // zero.
        incline = 30;
        fish.SplineMove.Stop();

        //Look directly at the target
        transform.LookAt(_target);
        originEulerAngles = transform.eulerAngles;

        if (fish.FishAttackStateView)
        {
            fish.FishAttackStateView.SwitchAttackState(true);
        }
    }

    public override void Act()
    {
        // Squared distance to the target
        distance = (transform.position - this._target).sqrMagnitude;

        // Attack mode adjustment Angle, the AI will adjust the Angle, a direct attack of players
        switch (fish.AttackMoveState)
        {
            case AttackMoveState.Line:
                transform.LookAt(_target); break;
            case AttackMoveState.Snake:
                // Within 4 units (squared distance 16), the fish stops weaving and heads straight
                // in. Further out, the sway amplitude is the squared distance capped at 30
                // degrees.
                if (distance < 16)
                {
                    transform.LookAt(_target);
                }
                else
                {
                    // Keep the fixed speed Angle value to attack
                    incline = Mathf.Clamp(distance, 0, 30);
                    var rotateY = Mathf.Sin(time += UnityEngine.Time.deltaTime) * incline;
                    transform.eulerAngles = originEulerAngles + new Vector3(0, rotateY, 0);
                }
                break;
            default:
                break;
        }

        // Handling the forward
        var dir = transform.forward * fish.Speed * Time.deltaTime;
        transform.position += dir;
    }

    public override void Reason()
    {
        // The fish has reached the player
        if (distance <= 1)
        {
            fsm.PerformTransition(Transition.AttackComplete);
        }
    }
}
