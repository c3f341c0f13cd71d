/*
 * Lobby scene view. Awake roots the page system at this transform and clears nodes and pages.
 * Start shows the rename page when HasRename is 0, then either the offline lobby pages or the
 * online ones depending on login, initializes the ad service and sets the game state to Init.
 * Click handlers write room settings and dispatch signals. On quit, a logged-in player who is not
 * in a Gaming or CD state triggers an exit-room request.
 */
using Flappy.UI;
using strange.extensions.mediation.impl;
using UniRx;
using UnityEngine;

public class LobbyView : View
{
    [Inject]
    public LobbyModel LobbyModel { get; set; }

    [Inject]
    public RoomModel RoomModel { get; set; }

    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public RequestUIRecordDataSignal RequestUIRecordDataSignal { get; set; }
    [Inject]
    public CreateRoomSignal CreateRoomSignal { get; set; }
    [Inject]
    public ExitRoomSignal ExitRoomSignal { get; set; }

    [Inject]
    public RequestChangeARStateSignal RequestChangeARStateSignal { get; set; }

    [Inject]
    public RequestChangeRoundCountSignal RequestChangeRoundCountSignal { get; set; }

    [Inject]
    public RequestLoadSceneSignal RequestLoadSceneSignal { get; set; }

    [Inject]
    public RequestOfflineModeSignal RequestOfflineModeSignal { get; set; }

    [Inject]
    public AudioSourceService AudioSourceSystem { get; set; }

    [Inject]
    public SubmarineModel SubmarineModel { get; set; }

    [SerializeField]
    private GameObject _obj_Record;

    [Inject]
    public IADService ADService { get; set; }

    protected override void Awake()
    {
        base.Awake();


        FlappyUIRoot.InitRoot(transform);
        // Clearing runs in Awake, so it finishes before Start shows any lobby page.
        FlappyUIPage.ClearNodes();
        FlappyUIPage.ClearPage();
    }

    protected override void Start()
    {
        base.Start();

        if (SubmarineModel.HasRename == 0)
        {
            // The rename page is shown in addition to the lobby pages below, not instead of them.
            FlappyUIPage.ShowPage<UIRename>(SubmarineModel.Nickname);
        }
        if (!AppPlayerData.HasLogin)
        {
            FlappyUIPage.ShowPage<UILogo>();
            FlappyUIPage.ShowPage<UIOfflineMode>();
            FlappyUIPage.ShowPage<UIOfflineLobbyInteraction>();
            FlappyUIPage.ShowPage<UIOfflineUserInfo>(SubmarineModel);
        }
        else
        {
            FlappyUIPage.ShowPage<UILobby>();
            FlappyUIPage.ShowPage<UIUserInfo>();
        }
        ADService.Initialize();
        GameModel.GameState = GameState.Init;

    }

    public void OnRequestSwitchRecord(bool isShow)
    {
        // Shows or hides the record object assigned in the inspector.
        _obj_Record.SetActive(isShow);
    }

    public void OnRecordBoxClick()
    {
        if (UITools.CheckClickUI())
            return;

        RequestUIRecordDataSignal.Dispatch(true);
    }

    public void OnQuickGameBoxClick()
    {
        // Quick game always requests AR 1, Count 1 and Type 1. It sets QuickGameFlag and isAR to
        // match before the create signal is dispatched.
        RoomModel.QuickGameFlag = true;
        CreateRoomArgs args = new CreateRoomArgs() { AR = 1, Count = 1, Type = 1 };
        RoomModel.isAR = true;
        CreateRoomSignal.Dispatch(args);
    }

    private void RequestLoadScene(string sceneName)
    {
        RequestLoadSceneSignal.Dispatch(sceneName);
    }

    private void RequestChangeARState(bool isOn)
    {
        RequestChangeARStateSignal.Dispatch(isOn);
    }

    private void RequestChangeRoundCount(int count)
    {
        RequestChangeRoundCountSignal.Dispatch(count);
    }

    private void RequestOfflineMode()
    {
        RequestOfflineModeSignal.Dispatch();
    }

    private void OnApplicationQuit()
    {
        if (AppPlayerData.HasLogin)
        {
            if (User.instance != null)
            {
                User.instance.StartQuitLogin();
            }

            if (RoomModel != null)
            {
                if (GameModel != null)
                {
                    // Quitting during a running round (Gaming or CD) skips the exit-room request,
                    // but StartQuitLogin above has already run.
                    if (GameModel.GameState == GameState.Gaming || GameModel.GameState == GameState.CD)
                        return;
                }

                if (!AppPlayerData.HasLogin)
                    return;

                ExitRoomSignal.Dispatch();
            }
        }
    }

    public void Update()
    {
        // Each press of the A key adds one pearl.
        if (Input.GetKeyDown(KeyCode.A))
            SubmarineModel.Pearl.Value += 1;
    }
}
