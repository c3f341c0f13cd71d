/*
 * Connects WebSocketService to the rest of the app. Initialize creates the service and a handler
 * factory and subscribes to the service's callbacks; it must run before Connect, Send,
 * StopReconnecting or CloseWebSocket. Connection changes are turned into injected signals, with
 * disconnect reason 0 for a dropped link and 6 for a heartbeat timeout. Each received event
 * refreshes the service's heartbeat clock, then its code picks the handling: 0 runs a handler
 * found by event id, 4 asks for a relogin on the main thread, 1 to 3 are logged, and other codes
 * are ignored.
 */
using System;
using Talberex.NetWork;
using Talberex.Net.Handler;
using PBMessage;
using UnityEngine;
using strange.extensions.signal.impl;
using strange.extensions.context.api;

/// <summary>
/// websocket 业务处理器
/// </summary>
public class WebSocketPoxy {

    WebSocketService _webSocketService;
    HandlerFactory<IHandler> _websocketHandlerFactory;

    #region global signs
    /// <summary>
    /// 断线重连信号
    /// </summary>
    /// <value>The connected signal.</value>
    [Inject]
    public ConnectedSignal ConnectedSignal { get; set; }

    [Inject]
    public DisconnectedSignal OnDisconnectedSignal { get; set; }

    [Inject]
    public ReloginSignal ReloginSignal { get; set; }
    #endregion

    #region Contructor
    public WebSocketPoxy()
    {
    }
    #endregion

    /// <summary>
    /// Write-only; sets the time that WebSocketService's watchdog compares against.
    /// </summary>
    public long Clienttime {
        set{
            this._webSocketService.clienttime = value;
        }
    }

    #region Function
    public void Initialize()
    {
        _websocketHandlerFactory = new HandlerFactory<IHandler>("Talberex.Controller.Handler", "Assembly-CSharp");

        _webSocketService = new WebSocketService();
        _webSocketService.Connected += OnConnect;
        _webSocketService.Disconnected += OnDisconnected;
        _webSocketService.DataReceived += OnDataReceived;
        _webSocketService.HeartBeatTimeout += OnHeartBeatTimeout;
    }

    public void Connect()
    {
        _webSocketService.Connect();
    }

    public void StopReconnecting()
    {
        _webSocketService.StopConnecting();
    }

    public void CloseWebSocket()
    {
        _webSocketService.Close();
    }

    public void Send(CMD cmd)
    {
        _webSocketService.Send<CMD>(cmd);
    }
    #endregion

    #region Callback
    void OnDisconnected()
    {
        OnDisconnectedSignal.Dispatch(0);
    }

    void OnHeartBeatTimeout()
    {
        OnDisconnectedSignal.Dispatch(6);
    }

    void OnConnect()
    {
        ConnectedSignal.Dispatch();
    }

    void OnDataReceived(int evt, EVT args)
    {
        // Set before the code check, so any received event, even an error reply, counts as a
        // heartbeat.
        Clienttime = Talberex.SingletonMonoBehavioure<TalberexTools>.instance.timestamp;

        switch (args.code)
        {
            case 0:
                EVTHandle(evt, args);
                break;

            case 1:
                Debug.Log("================================================系统错误");
                break;

            case 2:
                Debug.Log("================================================命令错误");
                break;

            case 3:
                Debug.Log("================================================参数错误");
                break;

            case 4:
                Debug.Log("================================================签名错误");
                FlappyLoom.QueueOnMainThread(() => {
                    ReloginSignal.Dispatch();
                });
                break;
        }
    }

    void EVTHandle(int evt, EVT args)
    {
        // The handler is looked up by event id; unknown ids are logged and skipped.
        IHandler handler = _websocketHandlerFactory.Create(evt.ToString(), "Do", string.Empty, "Handler");
        if (handler == null)
        {
            Debug.Log(evt + ":is not exist.");
            return;
        }

        Action execute = () => {
            handler.Execute(args);
            handler.Reset();
        };

        // Event 20305 runs immediately on the calling thread; every other event is queued to the
        // main thread through FlappyLoom.
        if (evt == 20305)
        {
            handler.Execute(args);
            handler.Reset();
        }
        else
        {
            FlappyLoom.QueueOnMainThread(execute);
        }
    }
    #endregion
}
