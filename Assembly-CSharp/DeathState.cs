/*
 * On entering death, a die effect plays at the fish's screen position only when QualityFlag is 0.
 * The fish is then hidden by zero scale, moved to the origin and its spline stopped; Act and
 * Reason do nothing.
 */
using UnityEngine;


public class DeathState : FSMState
{
    OfflineFish fish;

    public DeathState(FSMSystem fsm, GameObject self) : base(fsm, self)
    {
        stateID = StateID.Death;
    }

    public override void DoBeforeEntering()
    {
        fish = self.GetComponent<OfflineFish>();

        if (AppSettingInfo.QualityFlag == 0)
        {
            FishDieEffects.instance.Used(fish.ScreenPos);
        }

        fish.transform.localScale = Vector3.zero;

        // 去除AI的拖影
        fish.transform.position = Vector3.zero;

        fish.SplineMove.Stop();
    }

    public override void Act()
    {
    }

    public override void Reason()
    {
    }
}
