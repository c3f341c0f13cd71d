/*
 * Runs the settings page: music and sound toggles with volume sliders, vibration and quality
 * toggle groups, a language button that opens a generated language list, and a gratitude button.
 * Awake finds each control by child path, attaches its listener, and then restores saved values,
 * so restoring goes through the same handlers the player triggers. Audio switches and volumes are
 * forwarded through Handle under named events, and kept in AppSettingInfo flags and PlayerPrefs.
 * Refresh collapses the language list, turns UIGame's buttons off in the "Game" scene and starts
 * the water animator, which Hide stops again.
 */
using Flappy.UI;
using Talberex;
using UnityEngine;
using UnityEngine.UI;

public class UISet : FlappyUIEventPage
{
    Button btn_Gratitude, ButtonOff;
    Toggle BGM, SFX;
    Slider BGMSlider, SFXSlider;
    private Toggle[] toggleShock;
    private Toggle[] toggleQuality;
    private Button buttonLanguage;
    private Text TextLanguage;
    private Transform LanguageList;
    private Transform Mask;
    private Animator waterBg;

    public UISet() : base(UIType.Fixed, UIMode.DoNothing, UICollider.None)
    {

    }

    public override void Awake(GameObject go)
    {
        ButtonOff = transform.Find("Set/ButtonClose").transform.GetComponent<Button>();
        ButtonOff.onClick.AddListener(OnButtonOff);
        BGM = transform.Find("Set/BGM").transform.GetComponent<Toggle>();
        BGM.onValueChanged.AddListener(OnBGM);
        BGMSlider = transform.Find("Set/BGM/Slider").transform.GetComponent<Slider>();
        var bgmVolume = PlayerPrefs.GetFloat("SceneBGMVolume", 1);
        // The listener is attached before the saved volume is assigned. If that value differs from
        // the slider's current one, OnSliderBGM runs at once, sending it through Handle and
        // writing it back.
        BGMSlider.onValueChanged.AddListener(OnSliderBGM);
        BGMSlider.value = bgmVolume;
        // Flag 0 means on and 1 means off, matching the mapping in OnBGM.
        BGM.isOn = AppSettingInfo.BgmFlag == 0 ? true : false;
        // Setting isOn fires the listener only when the state changes, so this explicit call makes
        // sure the switch event is sent even when the toggle already matched the saved flag.
        OnBGM(BGM.isOn);
        SFX = transform.Find("Set/SFX").transform.GetComponent<Toggle>();
        SFX.onValueChanged.AddListener(OnSFX);
        SFXSlider = transform.Find("Set/SFX/Slider").transform.GetComponent<Slider>();
        var sfxVolume = PlayerPrefs.GetFloat("SceneSoundVolume", 1);
        SFXSlider.onValueChanged.AddListener(OnSliderSFX);
        SFXSlider.value = sfxVolume;
        SFX.isOn = AppSettingInfo.SfxFlag == 0 ? true : false;
        OnSFX(SFX.isOn);

        toggleShock = transform.Find("Set/Shock").GetComponentsInChildren<Toggle>();

        for (int i = 0; i < toggleShock.Length; i++)
        {
            // Each lambda gets its own copy of the index; capturing the shared loop variable would
            // give every toggle the final value of i.
            int j = i;
            toggleShock[i].onValueChanged.AddListener((isOn) =>
            {
                // Only a toggle switching on is handled, so turning the previous choice off does
                // not overwrite the flag.
                if (isOn)
                {
                    OnTogggleShock(j);
                }
            });
        }
        // ShockFlag is used directly as a child index and must be below the number of toggles. If
        // the toggle was off, switching it on runs OnTogggleShock, and index 0 vibrates the
        // device.
        toggleShock[AppSettingInfo.ShockFlag].isOn = true;
        toggleQuality = transform.Find("Set/Quality").GetComponentsInChildren<Toggle>();
        for (int i = 0; i < toggleQuality.Length; i++)
        {
            int j = i;
            toggleQuality[i].onValueChanged.AddListener((isOn) =>
            {
                if (isOn)
                {
                    OnToggleQuality(j);
                }
            });
        }
        toggleQuality[AppSettingInfo.QualityFlag].isOn = true;

        //语言设置
        buttonLanguage = transform.Find("Set/Language").GetComponentInChildren<Button>();
        TextLanguage = buttonLanguage.transform.GetComponentInChildren<Text>();
        // Shows the enum name of the current language, such as "English".
        TextLanguage.text = AppSettingInfo.systemLanguage.ToString();

        //添加事件
        buttonLanguage.onClick.AddListener(ShowLanguageList);
        LanguageList = transform.Find("LanguageList").transform;
        Mask = transform.Find("Mask").transform;

        //水面特效
        waterBg = transform.Find("Set/waterBg").GetComponent<Animator>();


        //生成语言列表
        Transform ListContent = LanguageList.Find("Scroll View/Viewport/Content").transform;
        GameObject languageItem = Resources.Load<GameObject>("langageItem");

        // One item is cloned from the "langageItem" resource under the list's Content for each
        // entry in LanguageMgr.systemLanguages, in that order.
        foreach (SystemLanguage language in LanguageMgr.systemLanguages)
        {
            GameObject item = GameObject.Instantiate(languageItem, ListContent);
            LanguageItem itemScript = item.GetComponent<LanguageItem>();
            itemScript.Init(language);
        }

        btn_Gratitude = transform.Find("Set/btn_Gratitude").transform.GetComponent<Button>();
        btn_Gratitude.onClick.AddListener(() =>
        {
            FlappyUIPage.ShowPage<UIGratitude>();
        });

        // Applies the saved language again once the page and its list exist.
        LanguageMgr.instance.ChangeLanguage(AppSettingInfo.systemLanguage);
    }

    public override void Refresh()
    {
        HideLanguageList();
        // Only in the scene named "Game" is UIGame asked to run SetButtonsToggle with false.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Game"))
        {
            CallPageMethod<UIGame>("SetButtonsToggle", false);
        }
        waterBg.enabled = true;
    }

    private void OnButtonOff()
    {
        Hide();
    }

    public override void Hide()
    {
        base.Hide();
        waterBg.enabled = false;
    }

    private void OnBGM(bool isOn)
    {
        Handle("SwitchSceneBGM", isOn);
        AppSettingInfo.BgmFlag = isOn ? 0 : 1;
    }

    private void OnSliderBGM(float volume)
    {
        Handle("ChangeSceneBGMVolume", volume);
        PlayerPrefs.SetFloat("SceneBGMVolume", volume);
    }

    private void OnSFX(bool isOn)
    {
        Handle("SwitchSceneSound", isOn);
        AppSettingInfo.SfxFlag = isOn ? 0 : 1;
    }

    private void OnSliderSFX(float volume)
    {
        Handle("ChangeSceneSoundVolume", volume);
        PlayerPrefs.SetFloat("SceneSoundVolume", volume);
    }

    private void OnToggleQuality(int flag)
    {
        // Only indices 0 to 2 are accepted; any other index is logged and QualityFlag keeps its
        // old value.
        if (flag != 0 && flag != 1 && flag != 2)
        {
            TalberexLog.Log(">>>>错误" + flag);
            return;
        }
        AppSettingInfo.QualityFlag = flag;
    }

    private void OnTogggleShock(int flag)
    {
        if (flag != 0 && flag != 1)
        {
            TalberexLog.Log(">>>>错误" + flag);
            return;
        }
        // Choosing index 0 makes the phone vibrate once before the flag is stored.
        if (flag == 0)
        {
            Handheld.Vibrate();
        }
        AppSettingInfo.ShockFlag = flag;
    }

    /// <summary>
    /// 显示语言列表
    /// </summary>
    public void ShowLanguageList()
    {
        // Showing and hiding use scale instead of SetActive, so the objects stay active. The mask
        // and the list always change together.
        Mask.localScale = LanguageList.localScale = Vector3.one;
    }

    /// <summary>
    /// 关闭语言列表
    /// </summary>
    public void HideLanguageList()
    {
        Mask.localScale = LanguageList.localScale = Vector3.zero;
    }

    /// <summary>
    /// 切换语言
    /// </summary>
    public void InitLanguageButtonText(string textValue)
    {
        TextLanguage.text = textValue;
    }
}
