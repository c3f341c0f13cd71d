/*
 * Logs in with a username and password over HTTP, then hands off to the user-info fetch and
 * finally to the login-success signal. Execute shows the loading page, and AccountLogin packs the
 * credentials and the OnLoginSuc callback before starting IEAccountLogin on FlappyLoom. The
 * coroutine posts an RSA-encrypted password hash, and each failure branch closes the loading page
 * itself. On success the loading page is left open, and OnLoginSuc runs only when
 * User.instance.StartGetUserInfo invokes the callback.
 */
using Talberex.NetWork;
using Talberex;
using Flappy;
using Flappy.UI;
using System;
using UnityEngine;
using System.Collections;
using LitJson;
using System.Text;
using strange.extensions.command.impl;

public class AccountLoginCommand : Command
{
    [Inject]
    public AccountLoginSignalArgs LoginTalberexServerSignalArgs { get; set; }
    [Inject]
    public WebSocketPoxy WebSocketDispatcher { get; set; }
    [Inject]
    public LoginSucSignal LoginSucSignal { get; set; }
    [Inject]
    public LobbyModel LobbyModel { get; set; }

    public override void Execute()
    {
        // Released in OnLoginSuc, or when the login request fails.
        Retain();
        FlappyUIPage.ShowPage<UILoading>();
        AccountLogin(LoginTalberexServerSignalArgs.Username, LoginTalberexServerSignalArgs.Password, OnLoginSuc);
    }

    void AccountLogin(string username, string password, Action loginSucCallback)
    {
        var args = new AccountLoginArgs
        {
            Username = username,
            Password = password,
            SucCallback = loginSucCallback
        };
        FlappyLoom.Current.StartCoroutine(IEAccountLogin(args));
    }

    IEnumerator IEAccountLogin(AccountLoginArgs args)
    {
        var url = $"{AppPlayerData.MyHost}/user/userLogin";
        JsonData data = new JsonData();
        // The ciphertext is the RSA encryption, under AppPlayerData.PublicKey, of the password's
        // MD5 hash with TalberexTools.instance.timestamp appended; statuses 3 and 4 below request
        // a new timestamp through General.instance.StartGetTimeStamp.
        var ciphertext = TalberexTools.instance.GetRSA(AppPlayerData.PublicKey, TalberexTools.instance.GetMD5NoPassword(args.Password) + TalberexTools.instance.timestamp);
        data["ciphertext"] = ciphertext;
        data["name"] = args.Username;

        // The body is a JSON object with ciphertext and name, sent as UTF-8 bytes; giving WWW post
        // data makes it send a POST.
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());
        var headers = TalberexTools.instance.GetHeaders(null);
        WWW www = new WWW(url, postBytes, headers);
        yield return www;
        if (www.error == null)
        {
            JsonData response = JsonMapper.ToObject(www.text);
            // The reply is judged on code first: only code 0 goes on to read status, and any other
            // code is passed to TalberexTools.instance.CatchError.
            int loginCode = int.Parse(response["code"].ToString());
            if (loginCode == 0)
            {
                int loginResult = int.Parse(response["status"].ToString());
                if (loginResult == 0)
                {
                    //登录成功
                    Debug.Log("HTTP登录成功！");
                    // The token is stored only when the reply carries it; otherwise
                    // AppBaseData.Token keeps its earlier value.
                    if (response.ContainsKey("token"))
                    {
                        AppBaseData.Token = response["token"].ToString();
                    }
                    // AppBaseData keeps the MD5 hash rather than the plain password, and its bytes
                    // in the platform default encoding.
                    AppBaseData.password = TalberexTools.instance.GetMD5NoPassword(args.Password);
                    AppBaseData.passwordBytes = Encoding.Default.GetBytes(AppBaseData.password);
                    // StartGetUserInfo receives the callback that leads to OnLoginSuc, so this
                    // branch neither closes UILoading nor releases.
                    User.instance.StartGetUserInfo(args.SucCallback);

                }
                else
                {
                    // Statuses 1 to 5 each show their own tip; any other nonzero status shows
                    // nothing but still closes the loading page and releases.
                    if (loginResult == 1)
                    {
                        FlappyUIPage.ShowPage<UITipsKeyFlyAway>("Wrongaccountorpassword");
                        Debug.Log("帐号密码错误");
                    }
                    else if (loginResult == 2)
                    {
                        FlappyUIPage.ShowPage<UITipMessage>("帐号临时锁定");
                        Debug.Log("帐号临时锁定");
                    }
                    else if (loginResult == 3)
                    {
                        FlappyUIPage.ShowPage<UITipMessage>("ciphertext 错误");
                        Debug.Log("ciphertext 错误");
                        General.instance.StartGetTimeStamp();
                    }
                    else if (loginResult == 4)
                    {
                        FlappyUIPage.ShowPage<UITipMessage>("ciphertext 过期");
                        Debug.Log("ciphertext 过期");
                        General.instance.StartGetTimeStamp();
                    }
                    else if (loginResult == 5)
                    {
                        FlappyUIPage.ShowPage<UITipMessage>("密码必须为 32 位 md5");
                        Debug.Log("密码必须为 32 位 md5");
                    }
                    FlappyUIPage.ClosePage<UILoading>();
                    Release();
                }
            }
            else
            {
                TalberexTools.instance.CatchError(loginCode);
                FlappyUIPage.ClosePage<UILoading>();
                Release();
            }
        }
        else
        {
            Debug.Log(www.error);
            FlappyUIPage.ClosePage<UILoading>();
            FlappyUIPage.ShowPage<UITipsKey>("tips1036");
            Release();
        }
    }

    /// <summary>
    /// Sets the login type to Account and dispatches the login-success signal before the command is
    /// released.
    /// </summary>
    void OnLoginSuc()
    {
        LobbyModel.LoginType = LoginType.Account;
        LoginSucSignal.Dispatch();
        Release();
    }

    /// <summary>
    /// Carries the credentials and the success callback into the coroutine as one argument.
    /// </summary>
    class AccountLoginArgs
    {
        public string Username;
        public string Password;
        public Action SucCallback;
    }
}
