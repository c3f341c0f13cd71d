/*
 * Lets actors send a named event to a handler class that is built by reflection, run it with the
 * given arguments, and then call Reset on it.
 */
using UnityEngine;
using strange.extensions.context.impl;
using Talberex.Net.Handler;

public abstract class EventActor : Actor
{

    private static HandlerFactory<IHandler> actorHandlerFactory;

    /// <summary>
    /// The factory is static, so each EventActor's Awake replaces it for all instances and drops
    /// the handlers cached so far.
    /// </summary>
    private void Awake()
    {
        actorHandlerFactory = new HandlerFactory<IHandler>("Talberex.Controller.Handler", "Assembly-CSharp");
    }

    protected void Handle(string evt, object args = null)
    {
        var handler = actorHandlerFactory.Create(evt);
        if(handler == null)
        {
            Debug.Log(evt + ":is not exist.");
            return;
        }
        handler.Execute(args);
        handler.Reset();
    }
}
