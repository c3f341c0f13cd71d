/*
 * Root view of the game scene. Awake binds the UI root to this transform and clears the page
 * registries. Start fills the pools, opens the in-game pages with seat data from RoomModel, starts
 * play if the state is Gaming, and then opens the operation page. The first time, the operation
 * page waits until the guide page is done. The two private handlers switch the environment and
 * operation page for AR, and forward the detail toggle.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using System;
using Flappy.UI;

public class GameView : View
{
    [SerializeField]
    GameObject Env;
    [SerializeField]
    FishInfoView FishInfoView;

    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public RoomModel RoomModel { get; set; }
    [Inject]
    public AudioSourceService AudioSourcePlayer { get; set; }
    protected override void Awake()
    {
        base.Awake();
        // The root is bound to this transform, and the node and page registries are cleared before
        // Start shows any page.
        FlappyUIRoot.InitRoot(transform);
        FlappyUIPage.ClearNodes();
        FlappyUIPage.ClearPage();
    }

    protected override void Start()
    {
        base.Start();
        // Pools are filled before any page opens or the game starts.
        PoolManager.Instance.InitAllPool();
        FlappyUIPage.ShowPage<UIGameSelfInfo>();
        FlappyUIPage.ShowPage<UIGameTime>();
        FlappyUIPage.ShowPage<UIGame>();
        FlappyUIPage.ShowPage<UIOthersInfoList>(RoomModel.GetOherUserInfos());
        FlappyUIPage.ShowPage<UICoin>();
        FlappyUIPage.ShowPage<UIMap>(RoomModel.GetUserIDs());
        FlappyUIPage.CallPageMethod<UIMap>("StartScan", -1, -6);

        FlappyUIPage.CallPageMethod<UIGame>("Init", RoomModel.QuickGameFlag, RoomModel.RoomID);
        // Runs after UIGame is shown and initialised, because RoomModel.GameStart calls that
        // page's "GameStart" method.
        InitGame();

        // The mode starts as None until the action opens the operation page in DoubleHanded mode.
        GameModel.OperationMode = OperationMode.None;

        Action action = () =>
        {
            FlappyUIPage.ShowPage<UIGameOperaion>(OperationMode.DoubleHanded);
        };

        // The guide shows only once per install. The flag is set to 1 at first display, and the
        // guide gets the action to run later; otherwise the action runs immediately.
        var hasShowGameGuide = PlayerPrefs.GetInt("hasShowGameGuide", 0) == 1;
        if (!hasShowGameGuide)
        {
            PlayerPrefs.SetInt("hasShowGameGuide", 1);
            FlappyUIPage.ShowPage<UIGameGuide>(action);
        }
        else
        {
            action();
        }
    }

    void InitGame()
    {
        if (GameModel.GameState == GameState.Gaming)
        {
            RoomModel.GameStart();
        }
    }

    private void OnARStateChange(bool isOn)
    {
        // The environment is hidden while AR is on; the page switches to Auto when AR is on and to
        // Singlehanded when it is off.
        Env.SetActive(!isOn);

        if (isOn)
        {
            FlappyUIPage.ShowPage<UIGameOperaion>(OperationMode.Auto);
        }
        else
        {
            FlappyUIPage.ShowPage<UIGameOperaion>(OperationMode.Singlehanded);
        }
    }

    private void OnToggleDetailedChange(bool isOn)
    {
        // The reactive value notifies subscribers, and FishInfoView is also switched directly.
        GameModel.IsDetailed.Value = isOn;
        FishInfoView.SwitchDetailed(isOn);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Clears the shared GameActions collection when this view is destroyed.
        LanguageMgr.instance.GameActions.Clear();
    }
}
