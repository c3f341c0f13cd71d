/*
 * A pooled effect that hands itself back to PoolManager three seconds after it is taken; hiding
 * needs no cleanup.
 */
using System;
using UniRx;

public class img_award : ReuseableObject
{
    public override void BeforeGetObject()
    {
        Observable.Timer(TimeSpan.FromSeconds(3)).Subscribe(_ =>
        {
            PoolManager.Instance.HideObjet(gameObject);
        });
    }

    public override void BeforeHideObject()
    {
    }
}
