/*
 * Abstract MonoBehaviour base whose Inject call runs the first context's injector on this object.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

public abstract class Actor : MonoBehaviour
{
    public abstract void Initialize ();
    public void Inject ()
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
        
    }
}
