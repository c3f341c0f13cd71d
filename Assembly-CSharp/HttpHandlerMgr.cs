/*
 * Runs HTTP result handlers. Initialize builds a handler factory, and each Handle call asks it for
 * a handler by event name, runs that handler with the status value, then resets it. Initialize
 * must run before Handle.
 */
using UnityEngine;
using Talberex.Net.Handler;
using Talberex.Net.Package;
using LitJson;
using Talberex;

/// <summary>
/// http业务处理器
/// </summary>
public class HttpHandlerMgr
{
    HandlerFactory<IHandler> _httpHandlerFactory;

    public HttpHandlerMgr()
    {

    }

    public void Initialize()
    {
        _httpHandlerFactory = new HandlerFactory<IHandler>("Talberex.Controller.Handler", "Assembly-CSharp");

    }

    public void Handle(string evt, int stats)
    {
        IHandler handler = _httpHandlerFactory.Create(evt, string.Empty, string.Empty, "Handler");
        // An event with no handler is silently ignored.
        if (handler != null)
        {

            handler.Execute(stats);
            handler.Reset();

        }
    }
}
