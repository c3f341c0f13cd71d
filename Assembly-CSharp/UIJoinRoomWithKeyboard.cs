/*
 * Join room page with an on-screen keypad. Each ButtonController sends an event name and an
 * argument, and InputEventDict routes it to typing a digit, clearing, or deleting one in the
 * InputNumber display. When InputNumber reports a completed number, the page clears the quick game
 * flag and, half a second later, shows the loading page and dispatches JoinRoomSignal.
 */
using Flappy;
using Flappy.UI;
using strange.extensions.context.impl;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class UIJoinRoomWithKeyboard : FlappyUIPage
{
    ButtonController[] buttons;
    InputNumber inputNumber;
    [Inject] public JoinRoomSignal JoinRoomSignal { get; set; }
    [Inject] public RoomModel RoomModel { get; set; }
    Dictionary<string, System.Action<object>> InputEventDict = new Dictionary<string, System.Action<object>>();
    public UIJoinRoomWithKeyboard() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
        // Injection runs first so the properties are set before any callback fires.
        RgisterCallback();
    }

    public override void Active()
    {
        base.Active();
        inputNumber.Clear();
    }

    void RgisterCallback()
    {
        InputEventDict.Add("InputNumber", InputNumber);
        InputEventDict.Add("Reset", Reset);
        InputEventDict.Add("Backspace", Backspace);
        // Inactive buttons are included, so hidden keys are wired too.
        buttons = transform.GetComponentsInChildren<ButtonController>(true);
        foreach (var button in buttons)
        {
            button.Hande = (eventName, args) =>
            {
                // An event name other than the three registered keys throws KeyNotFoundException.
                InputEventDict[eventName](args);
            };
        }

        inputNumber = transform.GetComponentInChildren<InputNumber>();
        inputNumber.InputCompleted += OnInputCompleted;

        transform.Find("Image/Close").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(Hide);
    }

    void InputNumber(object args)
    {
        inputNumber.SetNumber(args as string);
    }

    void Reset(object args)
    {
        inputNumber.Clear();
    }

    public void ClearInputNumber()
    {
        inputNumber.Clear();
    }
    void Backspace(object args)
    {
        inputNumber.BackSpace();
    }

    void OnInputCompleted(string roomID)
    {
        // Unity's bool test fails if the InputNumber component is missing or destroyed, and the
        // tip is shown instead.
        if (inputNumber)
        {
            if (RoomModel != null)
                RoomModel.QuickGameFlag = false;
            PlayerPrefs.SetInt("quickGameFlag", 0);
            // roomID must be a number that fits in an int; int.Parse throws otherwise.
            var value = int.Parse(roomID);
            FlappyLoom.Current.StartCoroutine(WaitJoinRoom(value));
        }
        else
        {
            FlappyUIPage.ShowPage<UITipsKey>("tips1012");
        }
    }
    IEnumerator WaitJoinRoom(int roomId)
    {
        yield return new WaitForSeconds(0.5f);

        FlappyUIPage.ShowPage<UILoading>();
        JoinRoomSignal.Dispatch(roomId);
    }
}
