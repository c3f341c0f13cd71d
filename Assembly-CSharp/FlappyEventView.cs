/*
 * MonoBehaviour base for views that resolve an event name into a handler from one shared static
 * factory, run it with the given arguments, then reset it.
 */
using Talberex.Net.Handler;
using UnityEngine;

public class FlappyEventView:MonoBehaviour{

    protected static HandlerFactory<IHandler> uiPageHandlerFactory = new HandlerFactory<IHandler>("Talberex.Controller.Handler", "Assembly-CSharp");
	protected void Handle(string evt, object args = null) {
		var handler = uiPageHandlerFactory.Create (evt);
		if (handler == null) {
			Debug.Log (evt + ":is not exist.");
			return;
		}
		handler.Execute (args);
		handler.Reset ();
	}
  
}
