/*
 * Login page. The confirm button checks that both fields are filled, dispatches AccountLoginSignal
 * with them, then records the username. Up to three past usernames are kept in a queue, mirrored
 * in PlayerPrefs keys Username0 to Username2 and listed in a dropdown; picking an entry copies it
 * into the nickname field. A toggle switches the password field between plain and hidden text.
 */
using Flappy;
using Flappy.UI;
using strange.extensions.context.impl;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class UILogin : FlappyUIPage
{
    InputField InputFieldNickname;
    InputField InputFieldPassword;
    Button _btn_Comfirm;
    Toggle _toggle;
    Dropdown _dropdown;
    /// <summary>
    /// Oldest name at the front; holds at most three entries.
    /// </summary>
    Queue<Dropdown.OptionData> _records;
    [Inject] public AccountLoginSignal AccountLoginSignal { get; set; }

    public UILogin() : base(UIType.Normal, UIMode.DoNothing, UICollider.None) { }

    public override void Awake(GameObject go)
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
        InputFieldNickname = transform.Find("img_bg/InputFieldNickname").GetComponent<InputField>();
        InputFieldPassword = transform.Find("img_bg/InputFieldPassword").GetComponent<InputField>();
        _toggle = transform.Find("img_bg/InputFieldPassword/Toggle").GetComponent<Toggle>();
        _toggle.onValueChanged.AddListener(OnPasswordStateChange);
        _btn_Comfirm = transform.Find("img_bg/btn_Comfirm").GetComponent<Button>();
        _btn_Comfirm.onClick.AddListener(OnClickComfirm);
        _dropdown = transform.Find("img_bg/Dropdown").GetComponent<Dropdown>();
        _dropdown.onValueChanged.AddListener((index) =>
        {
            // The dropdown index maps to the queue in order, oldest first.
            InputFieldNickname.text = _records.ToList()[index].text;
        });
        InitUsernameRecord();
    }

    void InitUsernameRecord()
    {
        _records = GetUsernameRecord("Username0", "Username1", "Username2");
        // The dropdown is shown only when at least one name was saved.
        var active = _records != null && _records.Count > 0;
        _dropdown.gameObject.SetActive(active);
        _dropdown.AddOptions(_records.ToList());
    }

    Queue<Dropdown.OptionData> GetUsernameRecord(params string[] keys)
    {
        var records = new Queue<Dropdown.OptionData>();
        foreach (var key in keys)
        {
            var username = PlayerPrefs.GetString(key);
            // PlayerPrefs returns an empty string for a missing key, so unset slots are skipped.
            if (username != string.Empty)
                records.Enqueue(new Dropdown.OptionData(username));
        }
        return records;
    }

    void OnClickComfirm()
    {
        // An empty name or password shows a tip and sends nothing.
        if (string.IsNullOrEmpty(InputFieldNickname.text) || string.IsNullOrEmpty(InputFieldPassword.text))
        {
            FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Theaccountorpasswordcannotbeempty");
            return;
        }
        var args = new AccountLoginSignalArgs {
            Username = InputFieldNickname.text,
            Password = InputFieldPassword.text
        };

        AccountLoginSignal.Dispatch(args);
        // The name is recorded as soon as the login is sent.
        SaveNewRecord(InputFieldNickname.text);
    }
    void OnPasswordStateChange(bool isOn)
    {
        if (isOn)
        {
            InputFieldPassword.contentType = InputField.ContentType.Standard;
        }
        else
        {
            InputFieldPassword.contentType = InputField.ContentType.Password;
        }
        // ForceLabelUpdate redraws the text so the new content type shows at once.
        InputFieldPassword.ForceLabelUpdate();
    }

    void SaveNewRecord(string record)
    {
        foreach (var item in _records)
        {
            // A name that is already kept leaves the queue and PlayerPrefs unchanged.
            if (item.text == record) return;
        }
        // When the queue is full, the oldest name drops: [a, b, c] plus d gives [b, c, d], saved
        // as Username0 b, Username1 c, Username2 d.
        if (_records.Count == 3)
        {
            _records.Dequeue();
            _records.Enqueue(new Dropdown.OptionData(record));
        }
        else if (_records.Count < 3)
        {
            _records.Enqueue(new Dropdown.OptionData(record));
        }
        var list = _records.ToList();
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                PlayerPrefs.SetString("Username" + i, list[i].text);
            }
        }
        PlayerPrefs.Save();
        // The dropdown lists the kept names again, so its indexes match the queue.
        _dropdown.options = _records.ToList();
    }
}
