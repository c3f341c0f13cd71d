/*
 * Offline game scene view. Awake roots the page system as a screen-space overlay and clears nodes
 * and pages. Start reads the back-home timeout from config, dispatches the actor signal with
 * ActorsObj, fills the pools, opens the in-game pages, hooks the environment and scene-audio
 * events and dispatches the offline start signal. OnDestroy undoes those hooks. A pause longer
 * than the timeout ends the game as a loss.
 */
using System;
using Flappy.UI;
using strange.extensions.mediation.impl;
using UnityEngine;

public class OfflineGameView : View
{
    [Inject]
    public AudioSourceService AudioSourceSystem { get; set; }

    [Inject]
    public InitializeActorsSignal InitializeActorsSignal { get; set; }

    [Inject]
    public OfflineGameStartSignal OfflineGameStartSignal { get; set; }

    [Inject]
    public GameModel GameModel { get; set; }

    [Inject]
    public SwitchEnvSignal SwitchEnvSignal { get; set; }

    [Inject]
    public ActorModel ActorModel { get; set; }

    [Inject]
    public SubmarineModel SubmarineModel { get; set; }

    [Inject]
    public RoomModel RoomModel { get; set; }

    [Inject]
    public OfflineGameConfig OfflineGameConfig { get; set; }

    [Inject]
    public OfflineGameOverSignal OfflineGameOverSignal { get; set; }

    [Inject]
    public GoodsModel GoodsModel { get; set; }

    [Inject]
    public SimulationServer SimulationServer { get; set; }

    [Inject]
    public ConfigModel ConfigModel { get; set; }

    //放鱼的父级 主角从这里开始出生	
    [SerializeField] public GameObject ActorsObj;
    /// <summary>
    /// Shown or hidden by the SwitchEnvSignal handler.
    /// </summary>
    [SerializeField] public GameObject envObj;


    /// <summary>
    /// Seconds the app may stay paused before the game is lost; read in Start from ConstantsList
    /// entry 7.
    /// </summary>
    private int backHomeTime;
    /// <summary>
    /// default(DateTime) means no pause is pending.
    /// </summary>
    private DateTime leaveTime;

    protected override void Awake()
    {
        base.Awake();
        //UGUI
        FlappyUIRoot.InitRoot(transform, RenderMode.ScreenSpaceOverlay);
        FlappyUIPage.ClearNodes();
        FlappyUIPage.ClearPage();
    }

    protected override void Start()
    {
        base.Start();

        // ConstantsList must have an entry at index 7, or Start throws before any page is shown.
        backHomeTime = ConfigModel.GetConfig<ConstantsConfigs>().ConstantsList[7].num;

        //预备相关
        InitializeActorsSignal.Dispatch(ActorsObj);
        PoolManager.Instance.InitAllPool();

        FlappyUIPage.ShowPage<UITotalWealth>(SubmarineModel);
        FlappyUIPage.ShowPage<UISelfWeb>();
        FlappyUIPage.ShowPage<UIRealTimeRank>(RoomModel.GetUserInfoList());
        FlappyUIPage.ShowPage<UIGameTime>();
        FlappyUIPage.ShowPage<UIGunsPage>(OfflineGameConfig.BulletItemList);
        FlappyUIPage.ShowPage<UIGameController>();
        FlappyUIPage.ShowPage<UIWebs>();
        FlappyUIPage.ShowPage<UICoin>();
        FlappyUIPage.ShowPage<UIGameSelect>();
        FlappyUIPage.ShowPage<UIBeHit>();
        FlappyUIPage.ShowPage<UIAimPoint>();
        FlappyUIPage.ShowPage<UIGoods>(GoodsModel.GoodsInfoDict);
        FlappyUIPage.ShowPage<UICountDown>(3);
        FlappyUIPage.ShowPage<UIMap>(RoomModel.GetUserIDs());
        FlappyUIPage.CallPageMethod<UIMap>("StartScan", -1, -6);

        // OperationMode is reset to None, while the operation page is opened with DoubleHanded as
        // its argument.
        GameModel.OperationMode = OperationMode.None;
        FlappyUIPage.ShowPage<UIGameOperaion>(OperationMode.DoubleHanded);

        // The listener and the two audio callbacks added here are removed in OnDestroy.
        SwitchEnvSignal.AddListener(OnSwitchEnv);

        OfflineGameStartSignal.Dispatch();

        // Applies the saved volume (default 1) and then the SFX switch to objects tagged
        // SceneAudio, and only after that subscribes to later changes. An SfxFlag of 0 means
        // effects on.
        ChangeSceneAudoSource(PlayerPrefs.GetFloat("SceneSoundVolume", 1.0f));

        var sceneSound = AppSettingInfo.SfxFlag == 0 ? true : false;
        SwitchSceneAudio(sceneSound);

        AudioSourceSystem.OnSwitchSceneAudoSource += SwitchSceneAudio;
        AudioSourceSystem.OnChangeSceneAudoSource += ChangeSceneAudoSource;

    }

    protected override void OnDestroy()
    {
        if (AudioSourceSystem != null)
        {
            // Assigning null removes every subscriber to these delegates, not only this view's
            // handlers.
            AudioSourceSystem.OnSwitchSceneAudoSource = null;
            AudioSourceSystem.OnChangeSceneAudoSource = null;
        }
        if (SwitchEnvSignal != null)
        {
            SwitchEnvSignal.RemoveListener(OnSwitchEnv);
        }
        base.OnDestroy();
    }

    /// <summary>
    /// The leave time is recorded on pause and checked on resume; a pause longer than backHomeTime
    /// ends the game as a loss unless a level is loading. A resume with no pause before it (as at
    /// the start) has no leave time and ends nothing.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            leaveTime = DateTime.Now;
        }
        else
        {
            // For example, with backHomeTime 30 a 45 second pause ends the game and a 20 second
            // pause does not. Because the comparison is strict, exactly 30 seconds is allowed.
            // Either way the leave time is cleared.
            if (leaveTime != default(DateTime) && (DateTime.Now - leaveTime) > TimeSpan.FromSeconds(backHomeTime) && !Application.isLoadingLevel)
            {
                OfflineGameOverSignal.Dispatch(false);
            }
            leaveTime = default(DateTime);
        }
    }

    /// <summary>
    /// Switchs the scene audio.
    /// </summary>
    /// <param name="isOn">If set to <c>true</c> is on.</param>
    private void SwitchSceneAudio(bool isOn)
    {
        // FindGameObjectsWithTag returns only active objects, so an inactive tagged object keeps
        // its old setting.
        var objs = GameObject.FindGameObjectsWithTag("SceneAudio");
        foreach (var item in objs)
        {
            // Every tagged object must carry an AudioSource, or GetComponent returns null and this
            // assignment throws.
            item.GetComponent<AudioSource>().enabled = isOn;
        }

    }
    /// <summary>
    /// Changes the scene audo source.
    /// </summary>
    /// <param name="volume">Volume.</param>
    private void ChangeSceneAudoSource(float volume)
    {
        var objs = GameObject.FindGameObjectsWithTag("SceneAudio");
        foreach (var item in objs)
        {
            item.GetComponent<AudioSource>().volume = volume;
        }
    }

    private void OnSwitchEnv(bool isOn)
    {
        envObj.SetActive(isOn);
    }

    private void OnApplicationQuit()
    {
        // Quitting from the offline game scene sets AbnormalExit to 1 on the submarine model.
        if (SubmarineModel != null)
            SubmarineModel.AbnormalExit = 1;
    }


    private void Update()
    {
        // Debug keys: S and D each add one to goods 0 and 1, W adds 10000 to RecordWealth, and R
        // sets UnlockData to 1.
        if (Input.GetKeyDown(KeyCode.S))
            GoodsModel.GetGoods(0).Num.Value += 1;
        if (Input.GetKeyDown(KeyCode.D))
            GoodsModel.GetGoods(1).Num.Value += 1;
        if (Input.GetKeyDown(KeyCode.W))
            SubmarineModel.RecordWealth.Value += 10000;
        if (Input.GetKeyDown(KeyCode.R))
            SubmarineModel.UnlockData = 1;
    }
}
