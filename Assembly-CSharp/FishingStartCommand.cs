/*
 * Startup command that initializes the config, room, goods and submarine models, the HTTP, web
 * socket, stats and audio services, and the wealth-rank model, in that fixed order. Afterwards it
 * reads two configs from ConfigModel and loads them into the offline AI user model and the offline
 * game config.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

public class FishingStartCommand : Command
{
    [Inject(ContextKeys.CONTEXT_VIEW)]
    public GameObject contextView { get; set; }

    [Inject]
    public HttpHandlerMgr HttpHandlerMgr { get; set; }

    [Inject]
    public WebSocketPoxy WebSocketMgr { get; set; }

    [Inject]
    public AudioSourceService AudioSourceSystem { get; set; }

    [Inject]
    public IStatsSDK StatsSDK { get; set; }

    [Inject]
    public RoomModel RoomModel { get; set; }

    [Inject]
    public IADService ADService { get; set; }

    [Inject]
    public AIUserModel AIUserModel { get; set; }

    [Inject]
    public AssetDownloadCompletedSignal AssetDownloadCompletedSignal { get; set; }

    [Inject]
    public OfflineGameConfig OfflineGameConfig { get; set; }

    [Inject]
    public RequestLoadSceneSignal RequestLoadSceneSignal { get; set; }

    [Inject]
    public SubmarineModel SubmarineModel { get; set; }

    [Inject]
    public WealthRankModel WealthRankModel { get; set; }

    [Inject]
    public GoodsModel GoodsModel { get; set; }

    [Inject]
    public ConfigModel ConfigModel { get; set; }

    public override void Execute()
    {
        Debug.Log("FishStart");

        // ConfigModel is initialized before everything else, and both GetConfig calls below read
        // from it only after every Initialize call has run.
        ConfigModel.Initialize();
        RoomModel.Initialize();
        GoodsModel.Initialize();
        SubmarineModel.Initialize();
        HttpHandlerMgr.Initialize();
        WebSocketMgr.Initialize();
        StatsSDK.Initialize();
        AudioSourceSystem.Initialize();
        WealthRankModel.Initialize();

        // OfflineRoundConfigs goes to the AI user model and ConfigRoot goes to the offline game
        // config.
        AIUserModel.LoadConfig(ConfigModel.GetConfig<OfflineRoundConfigs>());
        OfflineGameConfig.LoadConfig(ConfigModel.GetConfig<ConfigRoot>());

    }
}
