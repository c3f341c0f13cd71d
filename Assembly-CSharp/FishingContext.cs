using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;
using Fishing.Control.Signal;

/// <summary>
/// The game's only context, made by FishingRoot in Awake; it is the first context, which every
/// page, handler and view injects itself from. It binds the models and services once as
/// singletons, each signal to its command, and runs FishingStartCommand on start.
/// </summary>
public class FishingContext : MVCSContext
{
    #region Contructor

    /// <summary>
    /// Binds everything and starts at once, so FishingStartCommand has run when this returns.
    /// </summary>
    public FishingContext(ContextView view) : base(view)
    {
    }

    #endregion

    #region Function

    protected override void mapBindings()
    {
        base.mapBindings();

        injectionBinder.Bind<GameObject>().ToValue(((MonoBehaviour)contextView).gameObject).ToName(ContextKeys.CONTEXT_VIEW);

        MapModels();
        MapServices();
        MapCommands();
        MapSignals();

        commandBinder.Bind(ContextEvent.START).To<FishingStartCommand>();
    }

    /// <summary>
    /// Models: one instance each, built by the injector, so their own [Inject]s are filled.
    /// </summary>
    private void MapModels()
    {
        injectionBinder.Bind<RoomModel>().ToSingleton();
        injectionBinder.Bind<GameModel>().ToSingleton();
        injectionBinder.Bind<SubmarineModel>().ToSingleton();
        injectionBinder.Bind<ActorModel>().ToSingleton();
        injectionBinder.Bind<LobbyModel>().ToSingleton();
        injectionBinder.Bind<GoodsModel>().ToSingleton();
        injectionBinder.Bind<AIUserModel>().ToSingleton();
        injectionBinder.Bind<ConfigModel>().ToSingleton();
        injectionBinder.Bind<OfflineGameConfig>().ToSingleton();
        injectionBinder.Bind<WealthRankModel>().ToSingleton();
        injectionBinder.Bind<RecordModel>().ToSingleton();
    }

    /// <summary>
    /// Services: one instance each.
    /// </summary>
    private void MapServices()
    {
        injectionBinder.Bind<WebSocketPoxy>().ToSingleton();
        injectionBinder.Bind<AudioSourceService>().ToSingleton();
        injectionBinder.Bind<HttpHandlerMgr>().ToSingleton();
        injectionBinder.Bind<IStatsSDK>().To<StatsSDK>().ToSingleton();
        injectionBinder.Bind<LoadSceneService>().ToSingleton();
        injectionBinder.Bind<AssetDownloader>().ToSingleton();
        injectionBinder.Bind<IADService>().To<ADService>().ToSingleton();
        injectionBinder.Bind<SimulationServer>().ToSingleton();
    }

    /// <summary>
    /// Signals with a command: each signal is a singleton, and every dispatch runs a new command
    /// that gets the signal's payload by type.
    /// </summary>
    private void MapCommands()
    {
        commandBinder.Bind<ShowUILoadCompletedSignal>().To<ShowUILoadCompletedCommand>();
        commandBinder.Bind<AssetDownloadCompletedSignal>().To<AssetDownloadCompletedCommand>();
        commandBinder.Bind<RequestLoadSceneSignal>().To<RequsetLoadSceneCommand>();
        commandBinder.Bind<InitSceneAudioSignal>().To<InitSceneAudioCommand>();
        commandBinder.Bind<LoginSignal>().To<LoginCommand>();
        commandBinder.Bind<AccountLoginSignal>().To<AccountLoginCommand>();
        commandBinder.Bind<LoginSucSignal>().To<LoginSucSignalCommand>();
        commandBinder.Bind<ConnectedSignal>().To<ConnectedCommand>();
        commandBinder.Bind<DisconnectedSignal>().To<DisconnectedCommand>();
        commandBinder.Bind<ReloginSignal>().To<ReloginCommand>();
        commandBinder.Bind<CheckRoomSignal>().To<CheckRoomCommand>();
        commandBinder.Bind<CreateRoomSignal>().To<CreateRoomCommand>();
        commandBinder.Bind<JoinRoomSignal>().To<JoinRoomCommand>();
        commandBinder.Bind<ExitRoomSignal>().To<ExitRoomCommand>();
        commandBinder.Bind<StartFishingSignal>().To<StartFishingCommand>();
        commandBinder.Bind<ReadySignal>().To<ReadyCommand>();
        commandBinder.Bind<GetResultSignal>().To<GetResultCommand>();
        commandBinder.Bind<FishBeHitSignal>().To<FishBeHitSignalCommand>();
        commandBinder.Bind<RotationChangeSignal>().To<RotationChangeCommand>();
        commandBinder.Bind<RequestChangeARStateSignal>().To<RequestChangeARStateCommand>();
        commandBinder.Bind<RequestChangeRoundCountSignal>().To<RequestChangeRoundCountCommand>();
        commandBinder.Bind<RequestUIRecordDataSignal>().To<RequestUIRecordDataCommand>();
        commandBinder.Bind<RequestOfflineModeSignal>().To<RequestOfflineModeCommand>();
        commandBinder.Bind<UISettleConfirmSignal>().To<UISettleConfirmCommand>();
        commandBinder.Bind<SignCompletedSignal>().To<SignCompletedCommand>();
        commandBinder.Bind<PlayADSignal>().To<PlayADSignalCommand>();
        commandBinder.Bind<PayCompletedSignal>().To<PayCompletedCommand>();
        commandBinder.Bind<RequestBuySignal>().To<RequestBuyCommand>();
        commandBinder.Bind<ADStateChangeSignal>().To<ADStateChangeCommand>();
        commandBinder.Bind<OfflinePlayADResultSignal>().To<OfflinePlayADResultCommand>();
        commandBinder.Bind<InitializeActorsSignal>().To<InitializeActorsCommand>();
        commandBinder.Bind<OfflineGameStartSignal>().To<OfflineGameStartCommand>();
        commandBinder.Bind<OfflineGameOverSignal>().To<OfflineGameOverCommand>();
    }

    /// <summary>
    /// Signals without a command yet: plain singletons, so dispatcher and listeners share one.
    /// </summary>
    private void MapSignals()
    {
        injectionBinder.Bind<SwitchEnvSignal>().ToSingleton();
    }

    #endregion
}
