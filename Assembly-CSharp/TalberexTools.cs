/*
 * Shared helper singleton, built on MyToolsBase, that stays alive across scene loads. Awake
 * publishes project and version, stores the device identifier, loads any saved guest password, and
 * caps the frame rate. Start has the StrangeIoC first context inject the WebSocket proxy and the
 * relogin signal. CatchError reacts to server error codes. GetCiphertext creates and encrypts the
 * guest password. JsonToUsers and UserSort turn a room's seat JSON into UInfo objects ordered by
 * wealth.
 */
using UnityEngine;
using System.Collections;
using System;
using Time = UnityEngine.Time;
using LitJson;
using UnityEngine.UI;
using System.Collections.Generic;
using Talberex.NetWork;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.injector.api;

public class TalberexTools : MyToolsBase<TalberexTools>
{
    /// <summary>
    /// Empty until Awake loads a saved value or GetCiphertext creates one. Both use the PlayerPrefs
    /// key "password1".
    /// </summary>
    public string Guestpassword;
    /// <summary>
    /// Static, so other code can read the device identifier without a reference to this object.
    /// </summary>
    public static string Identifier;
    /// <summary>
    /// version and project are copied to AppBaseData in Awake, so changes must be made before Awake
    /// runs.
    /// </summary>
    public string version = "2.0.4";
    public string project = "talberex -TDUnderwaterFishing-boss";
    [Inject]
    public WebSocketPoxy WebSocketMgr
    {
        get;
        set;
    }
    [Inject]
    public ReloginSignal ReloginSignal
    {
        get;
        set;
    }
    protected override void Awake()
    {
        base.Awake();
        // DontDestroyOnLoad keeps this helper alive through scene changes after base.Awake has
        // run.
        DontDestroyOnLoad(this);
        AppBaseData.project = project;
        AppBaseData.version = version;
        Identifier = SystemInfo.deviceUniqueIdentifier;

        // Only a previously saved guest password is loaded. Without the key, Guestpassword stays
        // empty and GetCiphertext creates one on first use.
        if (PlayerPrefs.HasKey("password1"))
        {
            Guestpassword = PlayerPrefs.GetString("password1", Guid.NewGuid().ToString());
        }
        Application.targetFrameRate = 30;
    }
    /// <summary>
    /// Injection happens in Start, after every Awake. Until then WebSocketMgr and ReloginSignal are
    /// unset, so CatchError must not hit codes 802, 1000 or 1001 earlier.
    /// </summary>
    void Start()
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
    }
    public override void CatchError(int code)
    {
        // The length test counts characters, so 700 to 809 qualify but 1000 and up do not. A minus
        // sign counts too, so -12 has length 3.
        if (code.ToString().Length == 3)
        {
            // The localized "error" text is used as a format template with the code in place of
            // {0}.
            Debug.Log(string.Format(LanguageMgr.instance.GetText("error"), code));
        }
        // Every code is printed. Codes 802 and 1000 also dispatch ReloginSignal to log in again,
        // and 1001 asks the WebSocket proxy to reconnect. All other codes are only printed.
        switch (code)
        {
            case 700: //系统错误:系统未处理异常
                print(code + "系统未处理异常,code:");
                break;
            case 800:   //系统错误
                print(code + "请求类型 POST/GET 错误");
                break;
            case 801://POST频率过快
                print(code + "请求过于频繁");
                break;
            case 802:
                print(code + "签名无效（错误、过期、重复）");
                ReloginSignal.Dispatch();
                //重连
                break;
            case 803:
                print(code + "请求的业务与服务器相关配置不符");
                break;
            case 804:
                print(code + "POST 数据超出限制");
                break;
            case 805:
                print(code + "上传文件错误，如大小超出限制");
                break;
            case 806:
                print(code + "上传文件未知错误");
                break;
            case 807:
                print(code + "存在多余的参数");
                break;
            case 808://请求发送参数缺失
                print(code + "缺乏必要参数");
                break;
            case 809:
                print(code + "缺乏资源配置文件");
                break;
            case 1000://token token 错误（未登录）
                print(code + "token 错误（未登录）");
                ReloginSignal.Dispatch();
                //重连

                break;
            case 1001:
                print(code + "WS未连接！");
                WebSocketMgr.Connect();
                break;

            case 1002:
                print("管理密钥错误!");
                break;

            default:

                print(code);
                break;
        }
    }
    //当游客和没有用户名的账号第一次登陆的是时候使用的
    //获得游客密码,生成密码,使用PlayerPrefs存储
    public string GetCiphertext()
    {
        // The guest password is created only once. It is GetMD5 of Get13TimeStamp's result plus a
        // new GUID, and it is saved under "password1" so Awake can load it on the next launch.
        if (string.IsNullOrEmpty(Guestpassword))
        {
            string uuid = Guid.NewGuid().ToString();
            Guestpassword = GetMD5(Get13TimeStamp() + uuid);
            PlayerPrefs.SetString("password1", Guestpassword);
            PlayerPrefs.Save();
        }
        // Every call encrypts the password joined with timestamp, using GetRSA and the player's
        // public key. A fresh ciphertext is produced even when the password is unchanged.
        return GetRSA(AppPlayerData.PublicKey, Guestpassword + timestamp);
    }

    public Users JsonToUsers(JsonData jsonData)
    {
        Users users = new Users();
        // Seats u1 to u4 are read in order. A seat missing from the JSON leaves its slot in the
        // new Users untouched.
        for (int i = 1; i <= 4; i++)
        {
            string uid = string.Format("u{0}", i);
            if (((IDictionary)jsonData).Contains(uid))
            {
                #region Info
                // The seat is round-tripped through ToJson and ToObject to get a standalone
                // JsonData for the key checks below.
                JsonData info = JsonMapper.ToObject(jsonData[uid].ToJson());

                // userid is read without a Contains check, so each present seat must carry it.
                // int.Parse throws on a value that is not an integer.
                int userid = int.Parse(info["userid"].ToString());
                int wealth = 0;
                // Every other field is optional and falls back to 0 or an empty string when its
                // key is absent.
                if (((IDictionary)info).Contains("wealth"))
                {
                    wealth = int.Parse(info["wealth"].ToString());
                }
                int bullet = 0;
                if (((IDictionary)info).Contains("bullet"))
                {
                    bullet = int.Parse(info["bullet"].ToString());
                }
                int state = 0;
                if (((IDictionary)info).Contains("state"))
                {
                    state = int.Parse(info["state"].ToString());
                    UnityEngine.Debug.Log("----------------------state:" + state);
                }
                int master = 0;
                if (((IDictionary)info).Contains("master"))
                {
                    master = int.Parse(info["master"].ToString());
                }
                string nickname = string.Empty;
                if (((IDictionary)info).Contains("nickname"))
                {
                    nickname = info["nickname"].ToString();
                }
                string headimg = string.Empty;
                if (((IDictionary)info).Contains("headimg"))
                {
                    headimg = info["headimg"].ToString();
                }
                int ready = 0;
                if (((IDictionary)info).Contains("ready"))
                {
                    ready = int.Parse(info["ready"].ToString());
                    UnityEngine.Debug.Log("----------------------ready:" + ready);
                }
                int score = 0;
                if (((IDictionary)info).Contains("score"))
                {
                    score = int.Parse(info["score"].ToString());
                }
                int scoreTotal = 0;
                if (((IDictionary)info).Contains("scoreTotal"))
                {
                    scoreTotal = int.Parse(info["scoreTotal"].ToString());
                }
                Result result = new Result();
                // When result is present, all four of its fields are read without checks and the
                // Result is built with true as its last argument. Otherwise the default Result()
                // is kept.
                if (((IDictionary)info).Contains("result"))
                {
                    JsonData jResult = JsonMapper.ToObject(info["result"].ToJson());

                    int _wealth = int.Parse(jResult["wealth"].ToString());
                    int _bullet = int.Parse(jResult["bullet"].ToString());
                    int _score = int.Parse(jResult["score"].ToString());
                    int _scoreTotal = int.Parse(jResult["scoreTotal"].ToString());

                    result = new Result(_wealth, _bullet, _score, _scoreTotal, true);
                }

                #endregion

                // The seat number picks the matching U1 to U4 slot.
                switch (i)
                {
                    case 1:
                        users.U1 = new UInfo(userid, wealth, bullet, state, master, nickname, headimg, score, scoreTotal, ready, result);
                        break;
                    case 2:
                        users.U2 = new UInfo(userid, wealth, bullet, state, master, nickname, headimg, score, scoreTotal, ready, result);
                        break;
                    case 3:
                        users.U3 = new UInfo(userid, wealth, bullet, state, master, nickname, headimg, score, scoreTotal, ready, result);
                        break;
                    case 4:
                        users.U4 = new UInfo(userid, wealth, bullet, state, master, nickname, headimg, score, scoreTotal, ready, result);
                        break;
                    default:
                        print("错误！");
                        break;
                }
            }
        }
        return users;
    }
    public List<UInfo> UserSort(Users users)
    {
        List<UInfo> userList = new List<UInfo>();
        // Only filled seats are collected, in seat order, so the list holds 0 to 4 players.
        if (users.U1 != null)
        {
            userList.Add(users.U1);
        }
        if (users.U2 != null)
        {
            userList.Add(users.U2);
        }
        if (users.U3 != null)
        {
            userList.Add(users.U3);
        }
        if (users.U4 != null)
        {
            userList.Add(users.U4);
        }
        //冒泡排序
        for (int i = 0; i < userList.Count - 1; i++)
        {
            // Bubble sort descending by Wealth. Swaps happen only when wealth is strictly less, so
            // equal wealth keeps seat order. For example, wealth 50, 80, 50 becomes 80, then 50
            // from seat 1, then 50 from seat 3.
            for (int j = 0; j < userList.Count - 1 - i; j++)
            {
                if (userList[j].Wealth < userList[j + 1].Wealth)
                {
                    UInfo temp = userList[j];
                    userList[j] = userList[j + 1];
                    userList[j + 1] = temp;
                }
            }
        }
        return userList;
    }
    /// <summary>
    /// UICanvasGroup的显示隐藏管理
    /// </summary>
    public void UIDisplayMgr(CanvasGroup canvasGroup, bool disPlay)
    {
        // Hiding uses alpha 0 with interaction and raycasts off, so the group's objects stay
        // active while they can be neither seen nor clicked.
        if (disPlay)
        {
            canvasGroup.alpha = 1;
            canvasGroup.interactable = true;
            canvasGroup.blocksRaycasts = true;
        }
        else
        {
            canvasGroup.alpha = 0;
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
        }
    }
    /// <summary>
    /// 改变(显示)游客昆图乐访客用户名
    /// </summary>
    /// <param name="Nickname"></param>
    /// <returns></returns>
    public static string ModifyGuestUsername(string Nickname)
    {
        // For guest logins, the fixed guest word in the name is replaced by the localized other6
        // text. A name made of that word plus a number keeps the number. Other accounts pass
        // through unchanged.
        if (AppPlayerData.IsGuestLogin)
        {
            return Nickname.Replace("游客", LanguageMgr.instance.GetText("other6"));
        }
        return Nickname;
    }
}
