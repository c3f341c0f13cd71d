using strange.extensions.context.impl;
using UnityEngine;
using strange.extensions.command.impl;
using UnityEngine.SceneManagement;

/// <summary>
/// Context of the main scene
/// </summary>
public class FishingRoot : ContextView
{
    [Inject]
    public IStatsSDK StatsSDK { get; set; }
    [Inject]
    public GetResultSignal GetResultSignal { get; set; }
    [Inject]
    public RoomModel RoomModel { get; set; }
    [Inject]
    public WebSocketPoxy WebSocketHandlerMgr { get; set; }
    [Inject]
    public InitSceneAudioSignal InitSceneAudioSignal { get; set; }

    #region cycle
    /// <summary>
    /// The context is built in Awake, and the root survives scene loads.
    /// </summary>
    void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;      //Keep the screen on

        Time.timeScale = 1;                             //Restore normal speed

        context = new FishingContext(this);             //Start context

        DontDestroyOnLoad(this.gameObject);
    }

    void OnLevelWasLoaded(int level)
    {
        AudioListener.volume = 1;

        InitSceneAudioSignal.Dispatch(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Each service is null-checked, since injection may not have happened when the application
    /// quits.
    /// </summary>
    void OnApplicationQuit()
    {
        //The game is over normally, log out
        if (StatsSDK != null)
        {
            StatsSDK.Logout(TalberexTools.Identifier);
            StatsSDK.Quit();
        }

        // If the game ends prematurely, do not connect immediately,Avoid repeated connections
        if (WebSocketHandlerMgr != null)
        {
            WebSocketHandlerMgr.StopReconnecting();
            WebSocketHandlerMgr.CloseWebSocket();
        }
        if (User.instance)
        {
            User.instance.StartQuitLogin(null);
        }

        //This round not connected
        AppPlayerData.HasConnected = false;
    }

    #endregion
}
