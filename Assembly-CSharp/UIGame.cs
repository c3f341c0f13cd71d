using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// The online game page: the room number, the fire point of the current gun in the middle of the
/// screen, and the menu toggle that opens the settings and exit buttons.
/// </summary>
public class UIGame : FlappyUIPage
{
    Transform img_RoomID;
    Text txt_RoomId;
    Transform FirePoint;
    /// <summary>
    /// One aim ring a gun, in bullet id order: child i of FirePoint is gun i + 1.
    /// </summary>
    Transform[] GunPoints;
    Toggle tgl_Buttons;
    Transform Buttons;
    Button btn_Set;
    Button btn_Exit;

    /// <summary>
    /// The scale the view pitch gives the fire point; it is kept while the point is hidden.
    /// </summary>
    Vector3 firePointScale = Vector3.one;
    bool isFirePointShown;

    public UIGame() : base(UIType.Normal, UIMode.DoNothing, UICollider.None)
    {
    }

    public override void Awake(GameObject go)
    {
        img_RoomID = transform.Find("img_RoomID");
        txt_RoomId = transform.Find("img_RoomID/RoomId").GetComponent<Text>();

        FirePoint = transform.Find("FirePoint");
        GunPoints = new Transform[FirePoint.childCount];
        for (int i = 0; i < FirePoint.childCount; i++)
        {
            GunPoints[i] = FirePoint.GetChild(i);
        }

        Buttons = transform.Find("Buttons");
        tgl_Buttons = transform.Find("tgl_Buttons").GetComponent<Toggle>();
        tgl_Buttons.onValueChanged.AddListener(OnToggleButtons);

        btn_Set = transform.Find("Buttons/btn_Set").GetComponent<Button>();
        btn_Set.onClick.AddListener(ShowPage<UISet>);
        btn_Exit = transform.Find("Buttons/btn_Exit").GetComponent<Button>();
        btn_Exit.onClick.AddListener(ShowPage<UIExit>);

        OnToggleButtons(tgl_Buttons.isOn);
        FirePointState(false);
    }

    /// <summary>
    /// A quick game is a room of its own, so its number is not shown.
    /// </summary>
    public void Init(bool isQuickGame, int roomID)
    {
        img_RoomID.localScale = isQuickGame ? Vector3.zero : Vector3.one;
        UpdateRoomID(roomID);
    }

    /// <summary>
    /// Each round after the first plays in a new room.
    /// </summary>
    public void UpdateRoomID(int roomID)
    {
        txt_RoomId.text = string.Format(LanguageMgr.instance.GetText("title8"), roomID);
    }

    /// <summary>
    /// A round begins: the fire point comes up.
    /// </summary>
    public void GameStart()
    {
        FirePointState(true);
    }

    /// <summary>
    /// A round is over: the fire point goes and the menu closes.
    /// </summary>
    public void GameStop()
    {
        FirePointState(false);
        SetButtonsToggle(false);
    }

    /// <summary>
    /// The fire point is hidden while the lock or the auto fishing aims for the player.
    /// </summary>
    public void FirePointState(bool isShow)
    {
        isFirePointShown = isShow;
        FirePoint.localScale = isShow ? firePointScale : Vector3.zero;
    }

    /// <summary>
    /// Shows the aim ring of the gun with that bullet id and hides the others.
    /// </summary>
    public void InitGunPointScale(int bulletId)
    {
        for (int i = 0; i < GunPoints.Length; i++)
        {
            GunPoints[i].localScale = i == bulletId - 1 ? Vector3.one : Vector3.zero;
        }
    }

    /// <summary>
    /// The fire point grows as the view looks up (SmaterView).
    /// </summary>
    public void SetFirePointScale(Vector3 scale)
    {
        firePointScale = scale;
        if (isFirePointShown)
        {
            FirePoint.localScale = scale;
        }
    }

    /// <summary>
    /// Opens or closes the menu; the settings and exit pages close it when they open.
    /// </summary>
    public void SetButtonsToggle(bool isOn)
    {
        tgl_Buttons.isOn = isOn;
    }

    private void OnToggleButtons(bool isOn)
    {
        Buttons.localScale = isOn ? Vector3.one : Vector3.zero;
    }
}
