/*
 * A panel of toggles for a room's round count (1, 3 or 5) and an AR on/off choice. Init must run
 * before any other method, because it finds the toggles by child path and wires their listeners.
 * After that, changes are reported to parents through SendMessageUpwards, and a round change also
 * fires RoundCountChange. InitRoomSet pushes saved values into the toggles, which can trigger
 * those same listeners.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class RoomSet : MonoBehaviour
{
    private Toggle toggle1;
    private Toggle toggle3;
    private Toggle toggle5;
    private Toggle tgl_Open;
    private Toggle tgl_Close;
    [SerializeField]
    private Image[] img_CheckMarks;
    public Action<int> RoundCountChange;

    /// <summary>
    /// Collected in Init from all children so SetInteraction can lock their click handling along
    /// with the Toggles.
    /// </summary>
    private ToggleTrigger[] toggleTriggers;
    public void Init()
    {
        toggle1 = transform.Find("Round/1").GetComponent<Toggle>();
        // Each lambda fixes the round count for its toggle, so OnClickRoundTgl receives 1, 3 or 5
        // directly.
        toggle1.onValueChanged.AddListener((bool isOn) =>{OnClickRoundTgl(isOn, 1);});
        
        toggle3 = transform.Find("Round/3").GetComponent<Toggle>();
        toggle3.onValueChanged.AddListener((bool isOn) =>{OnClickRoundTgl(isOn, 3);});

        toggle5 = transform.Find("Round/5").GetComponent<Toggle>();
        toggle5.onValueChanged.AddListener((bool isOn) =>{OnClickRoundTgl(isOn, 5);});
        
        tgl_Open = transform.Find("AR/tgl_Open").GetComponent<Toggle>();
        // Only the toggle that turns on reports, so switching from Close to Open sends a single
        // RequestChangeARState(true).
        tgl_Open.onValueChanged.AddListener((bool isOn) =>
        {
            if(isOn)
            {
                OnARTglChange(true);
            }
        });

        tgl_Close = transform.Find("AR/tgl_Close").GetComponent<Toggle>();
        tgl_Close.onValueChanged.AddListener((bool isOn) =>
        {
            if(isOn)
            {
                OnARTglChange(false);
            }
        });
        toggleTriggers = GetComponentsInChildren<ToggleTrigger>();
    }
    /// <summary>
    /// Disables the Toggles and their ToggleTrigger handlers together and greys the check marks;
    /// passing true restores white.
    /// </summary>
    public void SetInteraction(bool IsInteraction)
    {
        toggle1.interactable = IsInteraction;
        toggle3.interactable = IsInteraction;
        toggle5.interactable = IsInteraction;
        tgl_Open.interactable = IsInteraction;
        tgl_Close.interactable = IsInteraction;

        toggleTriggers.ToList().ForEach(t => t.Interactable = IsInteraction);
        
        foreach (var img in img_CheckMarks)
        {
            img.color = IsInteraction ? Color.white : Color.gray;
        }
    }
    /// <summary>
    /// Checks 1, then 3, then 5, and returns the first one that is on. Returns 0 when none is on.
    /// </summary>
    public int GetCount()
    {
        int count = 0;
        if(toggle1.isOn)
        {
            count = 1;
        }
        else if(toggle3.isOn)
        {
            count = 3;
        }
        else if(toggle5.isOn)
        {
            count = 5;
        }
        return count;
    }
    public bool GetARState()
    {
        return tgl_Open.isOn;
    }
    /// <summary>
    /// Any count other than 1, 3 or 5 only logs and leaves the round toggles unchanged. Setting
    /// isOn to a new value fires the listeners, so this can send the upward messages.
    /// </summary>
    public void InitRoomSet(int count, bool isAR)
    {
        switch (count)
        {
            case 1:
                toggle1.isOn = true;
                break;
            case 3:
                toggle3.isOn = true;
                break;
            case 5:
                toggle5.isOn = true;
                break;
            default:
                print("count错误：" + count);
                break;
        }
        tgl_Open.isOn = isAR;
        tgl_Close.isOn = !isAR;
    }
    void OnARTglChange(bool isOn)
    {
        SendMessageUpwards("RequestChangeARState",isOn,SendMessageOptions.DontRequireReceiver);
    }
    void OnClickRoundTgl(bool isOn, int roundCount)
    {
        if(isOn)
        {
            // RequireReceiver makes Unity log an error if no parent handles
            // RequestChangeRoundCount, while the AR message tolerates having no receiver.
            SendMessageUpwards("RequestChangeRoundCount",roundCount,SendMessageOptions.RequireReceiver);
            RoundCountChange?.Invoke(roundCount);
        }
    }
}
