using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;

/// <summary>
/// First lobby screen of a player who has not logged in: play offline against AI players, sign in
/// (guest, WeChat or FaceBook on UISign; account and password on UILogin) or quit.
/// </summary>
public class UIOfflineMode : FlappyUIPage
{
    /// <summary>
    /// Offline round against AI players
    /// </summary>
    private Button btn_OfflineMode;
    /// <summary>
    /// Sign in (guest, WeChat, FaceBook)
    /// </summary>
    private Button btn_Sign;
    /// <summary>
    /// Account and password login
    /// </summary>
    private Button btn_Login;
    /// <summary>
    /// Quit
    /// </summary>
    private Button btn_Exit;

    public UIOfflineMode() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        btn_OfflineMode = transform.Find("btn_OfflineMode").GetComponent<Button>();
        // LobbyView starts the offline round; the page reaches it by message, as RoomSet does.
        btn_OfflineMode.onClick.AddListener(() => { gameObject.SendMessageUpwards("RequestOfflineMode"); });

        btn_Sign = transform.Find("btn_Sign").GetComponent<Button>();
        btn_Sign.onClick.AddListener(ShowPage<UISign>);

        btn_Login = transform.Find("btn_Login").GetComponent<Button>();
        // The account login posts to the idle server with its RSA key, which a start that skipped the
        // asset check has not fetched; the guest login (LoginCommand) fetches them the same way.
        btn_Login.onClick.AddListener(() => { General.instance.StartGetIdleServer(ShowPage<UILogin>); });

        btn_Exit = transform.Find("btn_Exit").GetComponent<Button>();
        btn_Exit.onClick.AddListener(ShowPage<UIExit>);
    }

    /// <summary>
    /// The page is closed when the login succeeds (Do20207Handler). The offline player's info goes
    /// with it (UIUserInfo takes its place); the advert button stays, as its reward now comes from
    /// the server. The logo stays only while UISign is there to fade it out.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        ClosePage<UIOfflineUserInfo>();
        if (GetPage<UISign>() == null)
        {
            ClosePage<UILogo>();
        }
    }
}
