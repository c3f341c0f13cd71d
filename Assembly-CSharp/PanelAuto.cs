/*
 * Controls auto-capture: the player picks fish types, and the gun is pointed at a matching fish
 * automatically. Awake publishes the instance, and Start wires the buttons and fills one entry per
 * config id. Confirming with a non-empty selection links FishDictionary to the live fish table and
 * turns auto mode on. From then on, Update scans for a target each frame until one is found.
 * Switching the auto toggle off clears the target and the table, and puts the lock toggle back as
 * it was.
 */
using System.Collections.Generic;
using Flappy.UI;
using UnityEngine;
using UnityEngine.UI;

public class PanelAuto : MonoBehaviour
{
    private Image toggleImage;
    public Sprite Disable;
    public Sprite Enable;

    [SerializeField]
    private Canvas canvas;

    public Toggle toggleAuto;
    private Toggle toggleAll;
    private Button ButtonClose;

    private Transform trigger;
    private Fish fish;

    private Button Confirm;
    private Transform Content;
    private List<FishInfoAuto> infos = new List<FishInfoAuto>();
    private List<Toggle> AutoToggles = new List<Toggle>();
    /// <summary>
    /// 选中状态的鱼的ID列表
    /// </summary>
    public List<int> confidList = new List<int>();

    /// <summary>
    /// 场上拥有自动捕捉功能的鱼的字典对象
    /// </summary>
    Dictionary<int, List<Transform>> FishDictionary;

    private Rect screenRect;
    private float far;

    /// <summary>
    /// Set when a target has been handed to the gun; within this class only OnConfirmClose clears
    /// it, so scanning stops until then.
    /// </summary>
    public bool hasTrigger;

    private UIManager uiManager;

    public static PanelAuto instance;
    private bool toggleLockState;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        ButtonClose = transform.Find("Image/ButtonClose").transform.GetComponent<Button>();
        ButtonClose.onClick.AddListener(Hide);

        Confirm = transform.Find("Image/Confirm").transform.GetComponent<Button>();
        Confirm.onClick.AddListener(OnConfirmClose);

        Content = transform.Find("Image/Content");

        for (int i = 0; i < Content.transform.childCount; i++)
        {
            infos.Add(Content.GetChild(i).transform.GetComponent<FishInfoAuto>());
            AutoToggles.Add(infos[i].GetComponent<Toggle>());
        }

        // Assumes config keys run 1..Count and Content has at least that many entries; with 3
        // configs, entries 0, 1 and 2 get ids 1, 2 and 3.
        for (int i = 0, j = GameConfig.ConfigDictionary.Count; i < j; i++)
        {
            int confid = i + 1;
            infos[i].Init(confid, GameConfig.ConfigDictionary[confid]);
        }

        toggleImage = GameObject.Find("ToggleAuto").GetComponent<Image>();
        toggleAuto = GameObject.Find("ToggleAuto").GetComponent<Toggle>();
        toggleAuto.onValueChanged.AddListener(OnToggleAuto);

        toggleAll = transform.Find("Image/Toggle").transform.GetComponent<Toggle>();
        toggleAll.onValueChanged.AddListener(OnToggleAll);

        screenRect = new Rect(0, 0, Screen.width, Screen.height);

        far = Camera.main.farClipPlane;


        uiManager = transform.GetComponent<UIManager>();
        // Remembers the lock toggle so cancelling auto mode can restore it.
        toggleLockState = PanelLock.instance.Lock;

    }

    void Update()
    {
        if (FishDictionary != null && FishDictionary.Count > 0)
        {
            if (!hasTrigger)
            {
                GetAutoTrigger();
            }
        }
    }

    /// <summary>
    /// 游戏中获取出现的鱼的自动装备的功能
    /// </summary>
    void GetAutoTrigger()
    {
        foreach (int i in confidList)
        {
            if (FishDictionary.ContainsKey(i))
            {
                for (int j = 0; j < FishDictionary[i].Count; j++)
                {
                    trigger = FishDictionary[i][j];
                    fish = trigger.GetComponent<Fish>();
                    // A fish qualifies only if its price exceeds the current bullet id and it is
                    // alive, in view and in use.
                    if (fish.Price > Guns.instance.bulletId && fish.LifeValue > 0 && fish.InView && fish.isUsed)
                    {
                        hasTrigger = true;
                        Guns.instance.AutoFish(trigger, fish);
                        // The first match wins, in the order of confidList and then of the list
                        // for that id.
                        return;
                    }
                }

            }
        }
    }

    void OnToggleAll(bool isOn)
    {
        if (isOn == true)
        {
            for (int i = 0; i < infos.Count; i++)
            {
                AutoToggles[i].isOn = true;
            }
        }
        else
        {
            for (int i = 0; i < infos.Count; i++)
            {
                AutoToggles[i].isOn = false;
            }
        }
    }

    /// <summary>
    /// Turning auto on switches the lock toggle off, after saving its state, so auto and lock are
    /// not active together.
    /// </summary>
    public void OnToggleAuto(bool isOn)
    {
        if (isOn == true)
        {
            uiManager.DisplayState(true);
            // Raises the panel canvas to sorting order 6 while the selection panel is shown.
            canvas.sortingOrder = 6;
            toggleImage.sprite = Enable;
            Flappy.UI.FlappyUIPage.CallPageMethod<UIGame>("FirePointState", false);
            Guns.instance.isAuto = true;
            toggleLockState = PanelLock.instance.Lock;
            PanelLock.instance.toggleLock.isOn = false;
        }
        else
        {
            // Clears both the scan table and the gun's current target, so Update stops scanning.
            // The fire point returns only if lock is off.
            void ToCancel()
            {
                FishDictionary = null;
                Guns.instance.autoTrigger = null;
                Guns.instance.autoFish = null;
                Guns.instance.isAuto = false;
                Guns.instance.InitCurrentGun();
                toggleAll.isOn = false;

                toggleImage.sprite = Disable;
                if (PanelLock.instance.Lock == false)
                {
                    Flappy.UI.FlappyUIPage.CallPageMethod<UIGame>("FirePointState", true);
                }
                PanelLock.instance.toggleLock.isOn = toggleLockState;
            }
            // While the gun is in auto mode the cancel happens at once; otherwise a confirm dialog
            // runs ToCancel only if the player confirms.
            if (Guns.instance.isAuto)
            {
                ToCancel();
            }
            else
            {
                FlappyUIPage.ShowPage<UITipsWithBtnConfirmCancel>(new ShowUITipsWithBtnConfirmCancelArgs()
                {
                    Tips = LanguageMgr.instance.GetText("tip5001"), ConsirmAction = ToCancel,
                });
            }
        }
    }

    public void OnConfirmClose()
    {
        if (confidList.Count > 0)
        {
            // The shared dictionary is used by reference, so fish added to it later are found by
            // the scan.
            FishDictionary = Fishs.instance.configDictionary;

            hasTrigger = false;
            OnButtonClose();
            Guns.instance.isAuto = true;
            Flappy.UI.FlappyUIPage.CallPageMethod<UIGame>("FirePointState", false);

        }
        else
        {
            FlappyUIPage.ShowPage<UITipsKey>("tip5002");
        }
    }
    public void OnButtonClose()
    {
        uiManager.DisplayState(false);
        // Closing with nothing selected switches the auto toggle off, which runs
        // OnToggleAuto(false) through its listener.
        if (confidList.Count == 0)
        {
            toggleImage.sprite = Disable;
            toggleAuto.isOn = false;
        }
    }

    public void Hide()
    {
        uiManager.DisplayState(false);
        // Setting the toggle off fires OnToggleAuto(false) when the value actually changes.
        toggleAuto.isOn = false;

    }

}
