/*
 * Base for fish views, with pool-use flag and ids; BeHit does nothing and StartAttack returns
 * false unless overridden.
 */
using UnityEngine;
using DG.Tweening;
using strange.extensions.context.impl;
using strange.extensions.implicitBind;

using UniRx;

public class BaseFish : FlappyEventView {

    public bool isUsed;

    public int FishConfId;
    public int FishId;
    public bool InView = false;
    public virtual void BeHit(Vector3 point) {

    }

    public virtual bool StartAttack(Vector3 pos) {
        return false;
    }

}
