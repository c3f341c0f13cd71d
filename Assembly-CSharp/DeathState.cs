using UnityEngine;


public class DeathState : FSMState
{
    OfflineFish newFish;

    public DeathState(FSMSystem fsm, GameObject self) : base(fsm, self)
    {
        stateID = StateID.Death;
    }

    public override void DoBeforeEntering()
    {
        newFish = self.GetComponent<OfflineFish>();

        if (AppSettingInfo.QualityFlag == 0)
        {
            FishDieEffects.instance.Used(newFish.ScreenPos);
        }

        // The fish is hidden by zero scale and moved to the origin instead of being destroyed, so
        // the pool can reuse it.
        newFish.transform.localScale = Vector3.zero;

        // 去除AI的拖影
        newFish.transform.position = Vector3.zero;

        newFish.SplineMove.Stop();
    }

    public override void Act()
    {
    }

    public override void Reason()
    {
    }
}
