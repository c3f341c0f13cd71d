/*
 * Room-creation dialog. Awake injects its signal and model, then reads the player count and AR
 * choice from a child RoomSet. Confirm stores the AR choice in the model and dispatches a
 * create-room request. It then opens the room page with the same values and closes itself. Each
 * Refresh clears the quick-game flag in both the model and player prefs.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Flappy.UI;

public class UICreateRoom : FlappyUIPage {
    [Inject]
    public CreateRoomSignal CreateRoomSignal { get; set; }
    [Inject]
    public RoomModel RoomModel { get; set; }

    RoomSet roomSet;
    private Button ButtonClose;
    private Button ButtonConfirm;

    public UICreateRoom() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }
    
    public override void Awake(GameObject go) {
        ((strange.extensions.context.impl.CrossContext)strange.extensions.context.impl.Context.firstContext).injectionBinder.injector.Inject(this);
        roomSet = transform.GetComponentInChildren<RoomSet>();
        roomSet.Init();
        ButtonClose = transform.Find("Image/ButtonClose").GetComponent<Button>();
        ButtonClose.onClick.AddListener(OnButtonClose);

        ButtonConfirm = transform.Find("Image/ButtonConfirm").GetComponent<Button>();
        ButtonConfirm.onClick.AddListener(OnButtonConfirm);
    }

    public override void Refresh() {
        RoomModel.QuickGameFlag = false;
        PlayerPrefs.SetInt("quickGameFlag", 0);
    }

    private void OnButtonClose() {
        Hide();
    }

    private void OnButtonConfirm() {
        int count = roomSet.GetCount();
        bool isAR = roomSet.GetARState();
        RoomModel.isAR = isAR;
        // The request carries AR as 1 or 0, while the model and room page get the bool.
        CreateRoomArgs args = new CreateRoomArgs() {
            AR = isAR ? 1 : 0,
            Count = count
        };

        CreateRoomSignal.Dispatch(args);

        FlappyUIPage.ShowPage<UIRoom>();
        // Runs after ShowPage and hands the same count and AR flag to the room page's InitRoomSet.
        FlappyUIPage.CallPageMethod<UIRoom>("InitRoomSet", count, isAR);
        Hide();
    }
}
