using System;
using UnityEngine;
using UnityEngine.UI;
using Flappy.UI;
using Assets.Framework.Tools;

/// <summary>
/// The lobby's advert button: an advert gives a pearl (kept locally offline, given by the server
/// once logged in; the page stays after login). Each advert starts a cooldown (PlayADCountDown);
/// a cooldown left from the last run goes on when the lobby opens (ViewADCountDown). Both count
/// down through ViewADCountDown.
/// </summary>
public class UIOfflineLobbyInteraction : FlappyUIEventPage
{
    /// <summary>
    /// Seconds between two adverts.
    /// </summary>
    private const int ADCountDownSeconds = 30;

    /// <summary>
    /// Watch an advert for a pearl
    /// </summary>
    private Button btn_ViewAD;
    /// <summary>
    /// The button's caption, or the cooldown left
    /// </summary>
    private Text txt_CountDown;

    public UIOfflineLobbyInteraction() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        btn_ViewAD = transform.Find("btn_ViewAD").GetComponent<Button>();
        btn_ViewAD.onClick.AddListener(OnClickViewAD);
        txt_CountDown = transform.Find("btn_ViewAD/txt_CountDown").GetComponent<Text>();

        // Each countdown handler saves what is left under its own key; the other key is then stale
        // or 0, so the larger one is what is left. The stale one is cleared once taken over.
        int surplus = Mathf.Max(PlayerPrefs.GetInt("ViewADCountDownTime", 0), PlayerPrefs.GetInt("ViewADCountDownSurplusTime", 0));
        PlayerPrefs.SetInt("ViewADCountDownTime", 0);
        if (surplus > 0)
        {
            Handle("ViewADCountDown", surplus);
        }
        else
        {
            ViewADCountDown(TimeSpan.Zero);
        }
    }

    private void OnClickViewAD()
    {
        Handle("PlayAD");
        // Without a network no advert starts (PlayAD only shows the tip), so no cooldown either.
        if (CheckNet.NetAvailable)
        {
            Handle("PlayADCountDown", ADCountDownSeconds);
        }
    }

    /// <summary>
    /// Shows the cooldown left as mm:ss on the button, which is off until it ends.
    /// </summary>
    public void ViewADCountDown(TimeSpan time)
    {
        bool waiting = time.TotalSeconds > 0;
        btn_ViewAD.interactable = !waiting;
        txt_CountDown.text = waiting
            ? string.Format("{0:D2}:{1:D2}", (int)time.TotalMinutes, time.Seconds)
            : LanguageMgr.instance.GetText("Watchanadvertisementforapearl");
    }
}
