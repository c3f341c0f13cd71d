/*
 * Adds a boss fish on top of OfflineFish. Create delays the base spawn by 30 seconds and always
 * uses the Init state and transition, ignoring the ones passed in. Attacks restart the child
 * BossAttackState. Spawn and death are announced through Handle with the fish position.
 */
using System;
using UniRx;
using UnityEngine;
using SWS;

public class OfflineOctopus : OfflineFish
{
    private BossAttackState attackState;
    public override void Create(int speed, int totalLifeValue, int price, int fishId, int fishLife, PathManager path,
        float BirthTime, BoolReactiveProperty isShowDetail, StateID state, Transition transition)
    {
        // AddTo ties the timer to this component, so destroying the object before 30 seconds
        // cancels the delayed spawn.
        Observable.Timer(TimeSpan.FromSeconds(30)).Subscribe(_ =>
        {
            base.Create(speed, totalLifeValue, price, fishId, fishLife, path, BirthTime,isShowDetail,StateID.Init, Transition.Init);
            attackState = GetComponentInChildren<BossAttackState>();
            // Stops any attack carried over from a previous use of this object before the new
            // spawn is announced.
            attackState.StopAttack();

            Handle("CreateOctopus",transform.position);
        }).AddTo(this);
    }

    public override void DeathFish()
    {
        base.DeathFish();
        if (attackState != null)
        {
            attackState.StopAttack();
        }
        
        Handle("OctopusDeath",transform.position);
    }

    /// <summary>
    /// Left empty so the map icon keeps its normal colour when the octopus attacks.
    /// </summary>
    protected override void SetMimMapAttackState()
    {
        
    }

    public override bool StartAttack(Vector3 pos)
    {
        if (!base.StartAttack(pos))
            return false;
        // Stopping first restarts the attack from a clean state; the base call already rejected a
        // second attack in the same spawn.
        attackState.StopAttack();
        attackState.StartAttack();
        return true;
    }
}
