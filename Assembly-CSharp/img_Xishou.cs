/*
 * A pooled effect that hands itself back to PoolManager half a second after it is taken; hiding
 * needs no cleanup.
 */
using System;
using UniRx;

public class img_Xishou : ReuseableObject
{
    public override void BeforeGetObject()
    {
        Observable.Timer(TimeSpan.FromSeconds(0.5)).Subscribe(_ =>
        {
            PoolManager.Instance.HideObjet(gameObject);
        });
    }

    public override void BeforeHideObject()
    {
    }
}
