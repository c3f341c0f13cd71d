/*
 * Runs the account's HTTP requests as coroutines on a singleton MonoBehaviour: guest, Weixin and
 * Fb login, binding and unbinding, user info, logout and battle records. Each request posts a
 * UTF-8 JSON body to a path under AppPlayerData.MyHost with headers from TalberexTools. It then
 * yields until the WWW is done and checks, in order, the transport error, the reply's "code" field
 * and, where present, a "status" field. Login calls store the token in AppBaseData and chain into
 * GetUserInfo, which fills AppPlayerData and then runs the caller's callback or the login signal.
 * Signed calls pass GetMD5 of the body to GetHeaders and, except QuitLogin, use a reply only when
 * GetMD5 of its text equals its Authorization header. Start injects the [Inject] properties from
 * the first context, so StartWeixinLogin and StartFbLogin need Start to have run before
 * LoginSucSignal is usable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Flappy.UI;
using Talberex.NetWork;
using LitJson;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using UnityEngine;

public class User : MonoBehaviour
{
    /// <summary>
    /// Set by Awake to the most recently awakened User, so other code can start these requests
    /// without holding a reference; a second User in the scene replaces the first here.
    /// </summary>
    public static User instance;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
    }
    #region Start WanrnMessage
    /// <summary>
    /// Starts the guest login.
    /// </summary>
    public void StartGuestLogin(Action sucCallback = null)
    {
        // The coroutine is owned by this MonoBehaviour, so deactivating its GameObject or
        // destroying it stops a login that is still in flight.
        StartCoroutine(GuestLogin(sucCallback));
    }
    /// <summary>
    /// Editor context-menu helper: once the key is removed, the next GuestLogin finds no saved id
    /// and sends no userid field.
    /// </summary>
    [ContextMenu("DeleteGusetUserID")]
    public void DeleteGusetUserID()
    {
        PlayerPrefs.DeleteKey("userid");
    }

    /// <summary>
    /// Editor context-menu helper that clears the HasLoadAsset PlayerPrefs flag; nothing in this
    /// class reads that key.
    /// </summary>
    [ContextMenu("DeleteLoadAsset")]
    public void DeleteLoadAsset()
    {
        PlayerPrefs.DeleteKey("HasLoadAsset");
    }


    /// <summary>
    /// get userid password
    /// </summary>
    /// <param name="sucCallback">Callback.</param>
    /// <returns>The login.</returns>
    IEnumerator GuestLogin(Action sucCallback)
    {
        // The guest request builds its body from scratch and calls GetHeaders with no sign, unlike
        // the signed calls below; the body carries the ciphertext, the device identifier and, when
        // one was saved, the userid.
        string url = string.Format("{0}/user/guestLogin", AppPlayerData.MyHost);
        JsonData data = new JsonData();
        data["ciphertext"] = TalberexTools.instance.GetCiphertext();
        data["devNo"] = TalberexTools.Identifier;


        Debug.Log("========================================devNo" + TalberexTools.Identifier);
        // A userid saved by an earlier successful guest login is loaded into AppPlayerData and
        // sent, e.g. a stored 1234 becomes data["userid"] = 1234; on a first run the field is left
        // out.
        if (PlayerPrefs.HasKey("userid"))
        {
            AppPlayerData.uinfo.Userid = PlayerPrefs.GetInt("userid");
            data["userid"] = AppPlayerData.uinfo.Userid;
        }

        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders();

        // The using block disposes the WWW when the block exits, whichever branch below is taken.
        using (WWW www = new WWW(url, postBytes, headers))
        {
            // Yields one frame at a time until the request completes, so the main thread keeps
            // running while the login is pending.
            while (!www.isDone)
            {
                yield return null;
            }
            // A null error means the HTTP exchange succeeded; failures reported by the server
            // arrive inside the JSON through code and status.
            if (www.error == null)
            {
                JsonData jsonData = LitJson.JsonMapper.ToObject(www.text);
                // int.Parse throws on a missing or non-numeric code field, which ends the
                // coroutine at this point.
                int code = int.Parse(jsonData["code"].ToString());
                if (code == 0)
                {
                    // code 0 means the request was accepted; status then tells whether the guest
                    // login passed, and 0 is its only success value.
                    int status = int.Parse(jsonData["status"].ToString());
                    if (status == 0)
                    {
                        // The token is stored before the user-info call is chained below; if the
                        // reply has no token, the previous AppBaseData.Token stays in place.
                        if (jsonData.ContainsKey("token"))
                        {
                            AppBaseData.Token = jsonData["token"].ToString();
                            Debug.Log("================================================AppPlayerData.Token received");
                        }
                        // The server-issued userid is persisted so the next launch sends it back
                        // through the HasKey branch above; PlayerPrefs.Save writes it to disk now
                        // instead of waiting for quit.
                        if (jsonData.ContainsKey("userid"))
                        {
                            var userid = int.Parse(jsonData["userid"].ToString());
                            Debug.Log("================1set  AppPlayerData.uinfo.Userid:" + userid);
                            PlayerPrefs.SetInt("userid", userid);
                            PlayerPrefs.Save();
                        }
                        // The guest password from TalberexTools is copied into AppBaseData twice,
                        // as a string and as bytes in the platform default encoding.
                        AppBaseData.password = TalberexTools.instance.Guestpassword;
                        AppBaseData.passwordBytes = Encoding.Default.GetBytes(TalberexTools.instance.Guestpassword);

                        // The caller's callback is handed on to GetUserInfo, so it fires only
                        // after the profile is loaded; closing UILoading is left to that call.
                        StartGetUserInfo(sucCallback);
                    }
                    else
                    {
                        // Every nonzero status closes the loading page first; statuses outside 1
                        // to 5 get no further handling.
                        FlappyUIPage.ClosePage<UILoading>();

                        if (status == 1)
                        {
                            print("游客帐号密码错误");
                        }
                        else if (status == 2)
                        {
                            FlappyUIPage.ShowPage<UITipsKey>("tips1008");
                            print("游客帐号临时锁定");
                        }
                        else if (status == 3)
                        {
                            // Statuses 3 and 4 (ciphertext rejected or expired) call
                            // General.StartGetTimeStamp; the login itself is not retried here.
                            General.instance.StartGetTimeStamp();
                            print("ciphertext 错误");
                        }
                        else if (status == 4)
                        {
                            print("ciphertext 过期");
                            General.instance.StartGetTimeStamp();
                        }
                        else if (status == 5)
                        {
                            print("密码必须为 32 位 md5");
                        }

                    }
                }
                else
                {
                    // A nonzero code goes to the shared CatchError handler, and no status field is
                    // read on this path.
                    TalberexTools.instance.CatchError(code);
                    FlappyUIPage.ClosePage<UILoading>();
                }
            }
            else
            {
                // On a transport failure the error is logged, loading is closed and tips1036 is
                // shown; the callback is not called.
                print(www.error);
                FlappyUIPage.ClosePage<UILoading>();
                FlappyUIPage.ShowPage<UITipsKey>("tips1036");
            }
        }
    }

    /// <summary>
    /// Starts the get user info.
    /// </summary>
    public void StartGetUserInfo(Action sucCallback = null)
    {
        StartCoroutine(GetUserInfo(sucCallback));
    }
    [Inject]
    public LobbyModel LobbyModel { get;set; }

    [Inject]
    public WebSocketPoxy WebSocketMgr
    {
        get;
        set;
    }
    /// <summary>
    /// get userinfo
    /// </summary>
    /// <param name="sucCallback">Callback.</param>
    /// <returns>The user info.</returns>
    IEnumerator GetUserInfo(Action sucCallback)
    {
        // Signed request: GetJsonData supplies the base body, GetMD5 of the JSON text being sent
        // goes to GetHeaders, and the reply is used only if its own GetMD5 matches the
        // Authorization header.
        string url = string.Format("{0}/user/getUserInfo", AppPlayerData.MyHost);
        JsonData data = TalberexTools.instance.GetJsonData();
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        // ToJson runs a second time to build the sign, so data must not change between these two
        // calls or the sign would not match the bytes sent.
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders(sign);

        using (WWW www = new WWW(url, postBytes, headers))
        {
            while (!www.isDone)
            {
                yield return null;
            }
            if (www.error == null)
            {
                JsonData jsonData = JsonMapper.ToObject(www.text);
                int code = int.Parse(jsonData["code"].ToString());
                if (code == 0)
                {
                    string sign_ = TalberexTools.instance.GetMD5(www.text);
                    // On a signature mismatch the reply is dropped: loading is closed, and neither
                    // AppPlayerData nor the callback is touched.
                    if (sign_.Equals(www.responseHeaders["Authorization"]))
                    {
                        // Each field is optional; any key missing from the reply leaves the
                        // earlier AppPlayerData value unchanged.
                        if (jsonData.ContainsKey("userid"))
                        {
                            AppPlayerData.uinfo.Userid = int.Parse(jsonData["userid"].ToString());
                            Debug.Log("================0set  AppPlayerData.uinfo.Userid:" + AppPlayerData.uinfo.Userid);
                        }
                        if (jsonData.ContainsKey("nickname"))
                        {
                            // The nickname is passed through ModifyGuestUsername before it is
                            // stored.
                            AppPlayerData.uinfo.Nickname = TalberexTools.ModifyGuestUsername(jsonData["nickname"].ToString());
                        }
                        if (jsonData.ContainsKey("gold"))
                        {
                            AppPlayerData.Gold = int.Parse(jsonData["gold"].ToString());
                        }
                        if (jsonData.ContainsKey("firstRecharge"))
                        {
                            int firstRecharge = int.Parse(jsonData["firstRecharge"].ToString());
                            // A firstRecharge of 1 sets IsFirstBuy true; any other number, e.g. 0
                            // or 2, sets it false.
                            AppPlayerData.IsFirstBuy = firstRecharge == 1 ? true : false;
                        }

                        if (jsonData.ContainsKey("autoShoot"))
                        {
                            // AutoShoot and LockFish are stored as the integers received, with no
                            // mapping to other values.
                            AppPlayerData.AutoShoot = int.Parse(jsonData["autoShoot"].ToString());
                        }
                        if (jsonData.ContainsKey("lockFish"))
                        {
                            AppPlayerData.LockFish = int.Parse(jsonData["lockFish"].ToString());
                        }
                        if (jsonData.ContainsKey("headimg"))
                        {
                            string head = jsonData["headimg"].ToString();
                            Debug.Log((new System.Text.StringBuilder()).Append("headimg").Append(head).ToString());
                            // An empty headimg keeps the previous Headimg. A non-empty one is
                            // stored, and this coroutine waits for SetHeadTex to finish, so the
                            // callback below runs after that load.
                            if (!string.IsNullOrEmpty(head))
                            {
                                AppPlayerData.Headimg = head;
                                yield return StartCoroutine(AppPlayerData.SetHeadTex(AppPlayerData.Headimg));
                            }
                        }
                        // With a callback (e.g. LoginSucSignal.Dispatch from the Weixin and Fb
                        // logins), closing UILoading is left to it; without one, the page is
                        // closed here.
                        if (sucCallback != null)
                        {
                            sucCallback();
                        }
                        else
                        {
                            FlappyUIPage.ClosePage<UILoading>();
                        }
                    }
                    else
                    {
                        FlappyUIPage.ClosePage<UILoading>();
                    }
                }
                else
                {
                    TalberexTools.instance.CatchError(code);
                    FlappyUIPage.ClosePage<UILoading>();
                }
            }
            else
            {
                // A transport failure only logs and closes loading; unlike GuestLogin, no tip is
                // shown.
                print(www.error);
                FlappyUIPage.ClosePage<UILoading>();
            }
        }
    }

    /// <summary>
    /// Dispatched after a Weixin or Fb login once user info has loaded; it is set by the injection
    /// in Start.
    /// </summary>
    [Inject]
    public LoginSucSignal LoginSucSignal
    {
        get;
        set;
    }
    /// <summary>
    /// Starts the quit login.
    /// </summary>
    public void StartQuitLogin(Action callback = null)
    {
        StartCoroutine(QuitLogin(callback));
    }
    /// <summary>
    /// quit login
    /// </summary>
    /// <param name="callback">Callback.</param>
    /// <returns>The login.</returns>
    IEnumerator QuitLogin(Action callback)
    {
        // Signed like GetUserInfo, but the reply signature is not checked and the local state is
        // not cleared here.
        string url = string.Format("{0}/user/quitLogin", AppPlayerData.MyHost);
        JsonData data = TalberexTools.instance.GetJsonData();
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders(sign);
        using WWW www = new WWW(url, postBytes, headers);
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            JsonData jsonData = JsonMapper.ToObject(www.text);
            int code = int.Parse(jsonData["code"].ToString());
            if (code == 0)
            {
                print("退出登录成功！");
            }
            else
            {
                TalberexTools.instance.CatchError(code);
            }
        }
        // The callback runs after a success reply, an error code and a transport error alike, so
        // the caller's follow-up runs even when the server call fails.
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Starts the record.
    /// </summary>
    /// <param name="page">Page.</param>
    /// <param name="count">Count.</param>
    /// <param name="callback">Callback.</param>
    public void StartRecord(int page, int count, Action<System.Object> callback)
    {
        StartCoroutine(Record(page, count, callback));
    }
    /// <summary>
    /// record
    /// </summary>
    /// <param name="page">Page.</param>
    /// <param name="count">Count.</param>
    /// <param name="callback">Callback.</param>
    /// <returns>The record.</returns>
    IEnumerator Record(int page, int count, Action<System.Object> callback)
    {
        // Requests one page of battle records; page and count go into the signed body, e.g. page 2
        // with count 10.
        string url = string.Format("{0}/user/record", AppPlayerData.MyHost);
        JsonData data = TalberexTools.instance.GetJsonData();
        data["page"] = page;
        data["count"] = count;
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders(sign);
        using WWW www = new WWW(url, postBytes, headers);
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            JsonData jsonData = JsonMapper.ToObject(www.text);
            int code = int.Parse(jsonData["code"].ToString());
            if (code == 0)
            {
                string sign_ = TalberexTools.instance.GetMD5(www.text);
                string remoteSign = www.responseHeaders["AUTHORIZATION"];
                if (sign_.Equals(remoteSign))
                {
                    // The server's page value overwrites the parameter; only totalCount and the
                    // lists go to the callback.
                    page = int.Parse(jsonData["page"].ToString());
                    int totalCount = int.Parse(jsonData["totalCount"].ToString());
                    List<List<Battle>> battlelistList = new List<List<Battle>>();
                    // list is re-parsed from its JSON text into a standalone JsonData array of
                    // arrays. Each inner array becomes one List<Battle>, keeping the server's
                    // grouping and order: [[a,b],[c]] yields two lists holding 2 and 1 Battle.
                    JsonData listArr = JsonMapper.ToObject(jsonData["list"].ToJson());
                    for (int i = 0; i < listArr.Count; i++)
                    {
                        List<Battle> battlelist = new List<Battle>();
                        for (int j = 0; j < listArr[i].Count; j++)
                        {
                            JsonData user = JsonMapper.ToObject(listArr[i][j]["user"].ToJson());
                            Users users = TalberexTools.instance.JsonToUsers(user);
                            // date falls back to 0 when the entry lacks it, while consuming is
                            // required and int.Parse throws if it is missing.
                            int date = 0;
                            if (listArr[i][j].ContainsKey("date"))
                            {
                                date = int.Parse(listArr[i][j]["date"].ToString());
                            }
                            int consuming = int.Parse(listArr[i][j]["consuming"].ToString());
                            battlelist.Add(new Battle(users, date, consuming));
                        }
                        battlelistList.Add(battlelist);
                    }
                    ShowUIRecordArgs args = new ShowUIRecordArgs()
					{
                        TotalCount = totalCount,
                        BattlelistList = battlelistList
                    };
                    // The callback is reached only on a signed success and is called without a
                    // null check; on any failure path the caller gets no call at all.
                    callback(args);
                }
                else
                {
                    // On a signature mismatch both values are logged and the records are
                    // discarded.
                    Debug.Log("sign_:" + sign_);
                    Debug.Log("remoteSign:" + remoteSign);
                }
            }
            else
            {
                TalberexTools.instance.CatchError(code);
            }
        }
        else
        {
            print(www.error);
        }
    }
    #endregion

    #region weixin
    public void StartWeixinLogin(string ciphertext)
    {
        StartCoroutine(WeixinLogin(ciphertext));
    }
    IEnumerator WeixinLogin(string ciphertext)
    {
        // Unlike GuestLogin, this coroutine shows UILoading itself; the ciphertext comes from the
        // caller, and no sign or base body is sent.
        FlappyUIPage.ShowPage<UILoading>();
        string url = string.Format("{0}/user/weixinLogin", AppPlayerData.MyHost);
        JsonData data = new JsonData();
        data["ciphertext"] = ciphertext;
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders();
        using (WWW www = new WWW(url, postBytes, headers))
        {
            while (!www.isDone)
            {
                yield return null;
            }
            if (www.error == null)
            {
                JsonData jsonData = LitJson.JsonMapper.ToObject(www.text);
                int code = int.Parse(jsonData["code"].ToString());
                if (code == 0)
                {
                    int status = int.Parse(jsonData["status"].ToString());
                    if (status == 0)
                    {
                        if (jsonData.ContainsKey("token"))
                        {
                            AppBaseData.Token = jsonData["token"].ToString();
                            // With a token, the login continues into GetUserInfo with
                            // LoginSucSignal.Dispatch as its callback, so the signal fires only
                            // after the profile loads; a status-0 reply without a token stops
                            // here.
                            StartGetUserInfo(LoginSucSignal.Dispatch);
                        }
                    }
                    else
                    {
                        // Status handling mirrors GuestLogin: loading is closed first, and
                        // statuses 3 and 4 refresh the timestamp through General.
                        FlappyUIPage.ClosePage<UILoading>();
                        if (status == 1)
                        {
                            print("微信授权码错误");
                        }
                        else if (status == 2)
                        {
                            print("账号临时锁定");
                        }
                        else if (status == 3)
                        {
                            print("ciphertext 错误");
                            General.instance.StartGetTimeStamp();
                        }
                        else if (status == 4)
                        {
                            print("ciphertext 过期");
                            General.instance.StartGetTimeStamp();
                        }
                        else if (status == 5)
                        {
                            print("微信授权失败");
                        }
                    }
                }
                else
                {
                    TalberexTools.instance.CatchError(code);
                    FlappyUIPage.ClosePage<UILoading>();
                }
            }
            else
            {
                // A transport error closes loading without logging the error or showing a tip.
                FlappyUIPage.ClosePage<UILoading>();
            }
        }
    }

    public void StartWeixinBind(string ciphertext)
    {
        StartCoroutine(WeixinBind(ciphertext));
    }
    IEnumerator WeixinBind(string ciphertext)
    {
        // Binding is a signed call on the current session, adding the caller's ciphertext to the
        // base body; results reach the user only through tips pages.
        string url = string.Format("{0}/user/weixinBind", AppPlayerData.MyHost);
        JsonData data = TalberexTools.instance.GetJsonData();
        data["ciphertext"] = ciphertext;
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders(sign);
        using WWW www = new WWW(url, postBytes, headers);
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            JsonData jsonData = LitJson.JsonMapper.ToObject(www.text);
            int code = int.Parse(jsonData["code"].ToString());
            if (code == 0)
            {
                string sign_ = TalberexTools.instance.GetMD5(www.text);
                // After a signature mismatch, or with a status outside 0 to 6, the coroutine ends
                // with no tip or log.
                if (sign_.Equals(www.responseHeaders["AUTHORIZATION"]))
                {
                    int status = int.Parse(jsonData["status"].ToString());
                    if (status == 0)
                    {
                        print("绑定成功");
                        // On success the Weixin panel is closed, tips1009 is shown and the panel's
                        // isBind flag is cleared.
                        PanelWeixin.instance.OnButtonClose();
                        FlappyUIPage.ShowPage<UITipsKey>("tips1009");
                        PanelWeixin.instance.isBind = false;
                    }
                    else if (status == 1)
                    {
						// Statuses 1 and 5 both show tips1010.
						FlappyUIPage.ShowPage<UITipsKey>("tips1010");
					}
                    else if (status == 2)
                    {
						FlappyUIPage.ShowPage<UITipsKey>("tips1011");
                    }
                    else if (status == 3)
                    {
                        General.instance.StartGetTimeStamp();
                        print("ciphertext 错误");
                    }
                    else if (status == 4)
                    {
                        General.instance.StartGetTimeStamp();
                        print("ciphertext 过期");
                    }
                    else if (status == 5)
					{
						FlappyUIPage.ShowPage<UITipsKey>("tips1010");
                    }
                    else if (status == 6)
                    {
                        print("不是游客账号无法绑定微信");
						FlappyUIPage.ShowPage<UITipsKey>("tips1014");
                    }
                }
            }
            else
            {
                TalberexTools.instance.CatchError(code);
            }
        }
    }
    public void StartWeixinUnbind()
    {
        StartCoroutine(WeixinUnbind());
    }
    IEnumerator WeixinUnbind()
    {
        // Signed with only the base body; the reply is used only when its signature matches, as in
        // WeixinBind.
        string url = string.Format("{0}/user/weixinUnbind", AppPlayerData.MyHost);
        JsonData data = TalberexTools.instance.GetJsonData();
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders(sign);
        using WWW www = new WWW(url, postBytes, headers);
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            JsonData jsonData = LitJson.JsonMapper.ToObject(www.text);
            int code = int.Parse(jsonData["code"].ToString());
            if (code == 0)
            {
                string sign_ = TalberexTools.instance.GetMD5(www.text);
                if (sign_.Equals(www.responseHeaders["AUTHORIZATION"]))
                {
                    int status = int.Parse(jsonData["status"].ToString());
                    if (status == 0)
                    {
                        print("成功");
                        PanelWeixin.instance.OnButtonClose();
                        // Status 0 shows tips1009, the same tip shown after a successful bind;
                        // status 1 shows tips1016 instead.
                        FlappyUIPage.ShowPage<UITipsKey>("tips1009");
                    }
                    else if (status == 1)
                    {
                        print("账号未绑定微信");
                        FlappyUIPage.ShowPage<UITipsKey>("tips1016");
                    }
                }
            }
            else
            {
                TalberexTools.instance.CatchError(code);
            }
        }
    }
    #endregion

    #region fb
    public void StartFbLogin(string ciphertext)
    {
        StartCoroutine(FbLogin(ciphertext));
    }
    IEnumerator FbLogin(string ciphertext)
    {
        FlappyUIPage.ShowPage<UILoading>();
        // Same flow as WeixinLogin against /user/fbLogin, except that code and status are also
        // written to the log.
        string url = string.Format("{0}/user/fbLogin", AppPlayerData.MyHost);
        JsonData data = new JsonData();
        data["ciphertext"] = ciphertext;
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders();
        using (WWW www = new WWW(url, postBytes, headers))
        {
            while (!www.isDone)
            {
                yield return null;
            }
            if (www.error == null)
            {
                JsonData jsonData = LitJson.JsonMapper.ToObject(www.text);
                int code = int.Parse(jsonData["code"].ToString());
                Debug.Log("code:" + code);
                if (code == 0)
                {
                    int status = int.Parse(jsonData["status"].ToString());
                    Debug.Log("status:" + status);
                    if (status == 0)
                    {
                        if (jsonData.ContainsKey("token"))
                        {
                            AppBaseData.Token = jsonData["token"].ToString();
                            // As in WeixinLogin, GetUserInfo runs with LoginSucSignal.Dispatch, so
                            // the signal fires only after the profile has loaded.
                            StartGetUserInfo(LoginSucSignal.Dispatch);
                        }
                    }
                    else
                    {
                        FlappyUIPage.ClosePage<UILoading>();
                        if (status == 1)
                        {
                            Debug.Log("FB授权码错误");
                        }
                        else if (status == 2)
                        {
                            Debug.Log("账号临时锁定");
                        }
                        else if (status == 3)
                        {
                            Debug.Log("ciphertext 错误");
                            General.instance.StartGetTimeStamp();
                        }
                        else if (status == 4)
                        {
                            Debug.Log("ciphertext 过期");
                            General.instance.StartGetTimeStamp();
                        }
                        else if (status == 5)
                        {
                            Debug.Log("FB授权失败");
                        }
                    }
                }
                else
                {
                    TalberexTools.instance.CatchError(code);
                    FlappyUIPage.ClosePage<UILoading>();
                }
            }
            else
            {
                FlappyUIPage.ClosePage<UILoading>();
            }
        }
    }


    public void StartFbBind(string ciphertext)
    {
        StartCoroutine(FbBind(ciphertext));
    }
    IEnumerator FbBind(string ciphertext)
    {
        // Same request and status handling as WeixinBind, but a successful bind only shows
        // tips1009 and leaves PanelWeixin untouched.
        string url = string.Format("{0}/user/fbBind", AppPlayerData.MyHost);
        JsonData data = TalberexTools.instance.GetJsonData();
        data["ciphertext"] = ciphertext;
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        string sign = TalberexTools.instance.GetMD5(data.ToJson());
        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders(sign);
        using WWW www = new WWW(url, postBytes, headers);
        while (!www.isDone)
        {
            yield return null;
        }
        if (www.error == null)
        {
            JsonData jsonData = LitJson.JsonMapper.ToObject(www.text);
            int code = int.Parse(jsonData["code"].ToString());
            if (code == 0)
            {
                string sign_ = TalberexTools.instance.GetMD5(www.text);
                if (sign_.Equals(www.responseHeaders["AUTHORIZATION"]))
                {
                    int status = int.Parse(jsonData["status"].ToString());
                    if (status == 0)
                    {
                        print("绑定成功");
                        FlappyUIPage.ShowPage<UITipsKey>("tips1009");
                    }
                    else if (status == 1)
                    {
						FlappyUIPage.ShowPage<UITipsKey>("tips1010");
					}
                    else if (status == 2)
                    {
						FlappyUIPage.ShowPage<UITipsKey>("tips1011");
                    }
                    else if (status == 3)
                    {
                        General.instance.StartGetTimeStamp();
                        print("ciphertext 错误");
                    }
                    else if (status == 4)
                    {
                        General.instance.StartGetTimeStamp();
                        print("ciphertext 过期");
                    }
                    else if (status == 5)
					{
						FlappyUIPage.ShowPage<UITipsKey>("tips1010");
                    }
                    else if (status == 6)
                    {
                        print("不是游客账号无法绑定微信");
						FlappyUIPage.ShowPage<UITipsKey>("tips1014");
                    }
                }
            }
            else
            {
                // A nonzero code goes to CatchError; a transport error here ends the coroutine
                // with no log and no tip.
                TalberexTools.instance.CatchError(code);
            }
        }
    }
    #endregion
}
