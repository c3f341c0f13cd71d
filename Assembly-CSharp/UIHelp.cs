/*
 * Help popup with three tabs, each a toggle that records its number in _state, shows its own
 * subpage and closes the other two. Active reopens the subpage for the last chosen tab and Hide
 * closes all three, so reopening the help returns to where it was left. The scene introduction
 * comes first because _state starts at 0.
 */
using Flappy.UI;
using UnityEngine;

public class UIHelp : FlappyUIBaseAdaptivePage
{
    /// <summary>
    /// 0 is the scene introduction, 1 the gun properties and 2 the game rule; the tab toggles set
    /// it and Active reads it.
    /// </summary>
    private int _state;
    public UIHelp() : base(UIType.PopUp, UIMode.DoNothing, UICollider.None, new PhoneType[] { PhoneType.IPhoneX, PhoneType.AndroidBang }) { }

    private UnityEngine.UI.Button Close;
    
    public override void Awake(GameObject go)
    {
        Close = transform.Find("Image/ButtonClose").GetComponent<UnityEngine.UI.Button>();
        Close.onClick.AddListener(Hide);
        var tgl_SceneIntroduced = transform.Find("Image/Buttons/tgl_SceneIntroduced").GetComponent<UnityEngine.UI.Toggle>();
        tgl_SceneIntroduced.onValueChanged.AddListener(isOn=> {
            // Toggles fire when turned off as well as on, so only the one turned on acts.
            if (isOn)
            {
                _state = 0;
                ShowPage<UISceneIntroduced>();
                ClosePage<UIGunProperties>();
                ClosePage<UIGameRule>();
            }
        });

        var tgl_GunProperties = transform.Find("Image/Buttons/tgl_GunProperties").GetComponent<UnityEngine.UI.Toggle>();
        tgl_GunProperties.onValueChanged.AddListener(isOn =>
        {
            if (isOn)
            {
                _state = 1;
                ShowPage<UIGunProperties>();
                ClosePage<UISceneIntroduced>();
                ClosePage<UIGameRule>();
            }
        });

        var tgl_GameRule = transform.Find("Image/Buttons/tgl_GameRule").GetComponent<UnityEngine.UI.Toggle>();
        tgl_GameRule.onValueChanged.AddListener(isOn =>
        {
            if (isOn)
            {
                _state = 2;
                ShowPage<UIGameRule>();
                ClosePage<UIGunProperties>();
                ClosePage<UISceneIntroduced>();
            }
        });
        ShowPage<UISceneIntroduced>();
    }
    public override void Active()
    {
        base.Active();
        switch (_state)
        {
            case 0:
                ShowPage<UISceneIntroduced>();
                break;
            case 1:
                ShowPage<UIGunProperties>();
                break;
            case 2:
                ShowPage<UIGameRule>();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Closing all three subpages leaves none of them visible after the popup goes; Active reopens
    /// the right one.
    /// </summary>
    public override void Hide()
    {
        base.Hide();
        ClosePage<UIGameRule>();
        ClosePage<UIGunProperties>();
        ClosePage<UISceneIntroduced>();
    }
}
