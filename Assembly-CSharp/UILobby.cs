/*
 * Lobby page whose buttons either dispatch injected signals or open other pages. Match loads the
 * "Match" scene, create room sends CreateRoomArgs built from RoomModel, the join and room pages
 * open directly, and single training sends OnQuickGameBoxClick up the hierarchy.
 */
using Flappy;
using Flappy.UI;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
public class UILobby : FlappyUIPage
{

    Button _btn_MatchEntrance;
    Button _btn_CreateRoom;
    Button _btn_JoinRoom;
    Button _btn_Trainning;
    [Inject] public RequestLoadSceneSignal RequsetLoadScene { get; set; }
    [Inject] public CreateRoomSignal CreateRoomSignal { get; set; }
    [Inject] public RoomModel RoomModel { get; set; }

    public UILobby() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    /// <summary>
    /// Injection in Awake fills the signals and RoomModel that the click handlers read.
    /// </summary>
    public override void Awake(GameObject go)
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
        _btn_MatchEntrance = transform.Find("Lobby/btn_MatchEntrace").GetComponent<Button>();
        _btn_MatchEntrance.onClick.AddListener(() => { RequsetLoadScene.Dispatch("Match"); });

        _btn_CreateRoom = transform.Find("Lobby/btn_CreateRoom").GetComponent<Button>();
        _btn_CreateRoom.onClick.AddListener(OnClickCreateRoom);

        _btn_JoinRoom = transform.Find("Lobby/btn_JoinRoom").GetComponent<Button>();
        _btn_JoinRoom.onClick.AddListener(ShowPage<UIJoinRoomWithKeyboard>);

        // The room settings page and the typed room number page have their own entries.
        transform.Find("Lobby/btn_RoomSettings").GetComponent<Button>().onClick.AddListener(ShowPage<UICreateRoom>);
        transform.Find("Lobby/btn_RoomNumber").GetComponent<Button>().onClick.AddListener(ShowPage<UIJoinRoom>);

        _btn_Trainning = transform.Find("Lobby/btn_SingleTraining").GetComponent<Button>();
        // SendMessageUpwards calls OnQuickGameBoxClick on this object and its parents.
        _btn_Trainning.onClick.AddListener(() => { gameObject.SendMessageUpwards("OnQuickGameBoxClick"); });
    }

    void OnDestroy()
    {
        // Clears the shared LobbyActions list held by LanguageMgr.
        LanguageMgr.instance.LobbyActions.Clear();
    }
    void OnClickCreateRoom()
    {
        // Creating a room turns off quick game in RoomModel.
        RoomModel.QuickGameFlag = false;
        // isAR true gives AR 1 and false gives 0; the round count is passed unchanged.
        var args = new CreateRoomArgs
        {
            AR = RoomModel.isAR ? 1 : 0,
            Count = RoomModel.RoundCount
        };
        CreateRoomSignal.Dispatch(args);
    }
}
