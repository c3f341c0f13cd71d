/*
 * Page where the player types a room number. On confirm, a valid number clears the quick game
 * flag, shows the loading page and dispatches JoinRoomSignal.
 */
using Flappy;
using Flappy.UI;
using strange.extensions.context.impl;
using UnityEngine;
using UnityEngine.UI;
public class UIJoinRoom : FlappyUIPage
{
    private InputField inputfield;

    public bool isUsing;
    public UIJoinRoom() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }
    [Inject] public JoinRoomSignal JoinRoomSignal { get; set; }
    [Inject] public RoomModel RoomModel { get; set; }
    /// <summary>
    /// Fills the [Inject] properties from the first context's binder before any button can use
    /// them.
    /// </summary>
    public override void Awake(GameObject go)
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);

        inputfield = transform.GetComponentInChildren<UnityEngine.UI.InputField>();
        transform.Find("Image/Button").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(OnButton);
        transform.Find("Image/Close").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(Hide);
    }

    public override void Active()
    {
        base.Active();
        // The field is emptied each time the page is shown.
        inputfield.text = string.Format("{0}", string.Empty);
    }

    public override void Hide()
    {
        base.Hide();

        isUsing = false;
    }

    void OnButton()
    {

        // A field that holds no room number (empty, letters, or out of int range) shows a tip
        // instead of joining.
        int roomID;
        // Trim allows surrounding spaces, so " 1234 " joins room 1234; a sign is also accepted, so
        // "-5" parses as -5.
        if (int.TryParse(inputfield.text.Trim(), out roomID))
        {
            RoomModel.QuickGameFlag = false;
            // The flag is stored both in RoomModel and in PlayerPrefs as 0.
            PlayerPrefs.SetInt("quickGameFlag", 0);

            FlappyUIPage.ShowPage<UILoading>();
            JoinRoomSignal.Dispatch(roomID);
        }
        else
        {
            FlappyUIPage.ShowPage<UITipsKey>("tips1012");
        }
    }

}
