/*
 * Runs the client's startup handshake with a game server over HTTP using Unity coroutines.
 * StartGetIdleServer first checks connectivity and then resolves a host, unless
 * AppBaseData.ip_port already holds one. It then fetches, in order, a clock offset, an RSA public
 * key, a protocol text and a config text into shared static app data. The shared serverDataError
 * field gathers transport errors from the key, protocol and config steps so that one error tip or
 * the success callback can follow. GetAssetUrlDownload separately asks for the resource address
 * and hands asset bundle URLs to the injected AssetDownloader.
 */
using UnityEngine;
using System.Collections;
using Flappy.UI;
using strange.extensions.injector.api;
using strange.extensions.command.api;
using strange.extensions.context.impl;
using Assets.Framework.Tools;
using System.Collections.Generic;
using System;
using Talberex;
using Talberex.NetWork;
using System.Text;
using LitJson;

/// <summary>
/// Awake publishes the component through the static instance, and Start fills its [Inject] members.
/// </summary>
public class General : MonoBehaviour {
	public static General instance;

	/// <summary>
	/// The address list is indexed by the numeric value of IPType, so the array must hold an entry
	/// at that index or IP throws.
	/// </summary>
	[SerializeField] private string[] IPs;
	[SerializeField] private IPType IPType;

	[Inject] public AssetDownloader AssetDownloader { get; set; }

	[SerializeField] private string port;

	/// <summary>
	/// Reset at the start of each handshake run and set only on transport errors in the key,
	/// protocol and config fetches; non-zero server codes go to CatchError instead.
	/// </summary>
	private string serverDataError;

	public string IP
	{
		get
		{
			return IPs[(int)IPType];
		}
	}
	void Awake()
	{
		instance = this;
	}
	void Start()
	{ 
		((CrossContext)(Context.firstContext)).injectionBinder.injector.Inject(this);
	}
	/// <summary>
	/// Offline, it shows a dialog whose confirm button calls this method again with the same
	/// callback and whose cancel button quits the app, so nothing is sent until connectivity
	/// returns.
	/// </summary>
	public void StartGetIdleServer(System.Action sucCallback = null)
	{
		if (!CheckNet.NetAvailable)
		{
			ShowUITipsWithBtnArgs args = new ShowUITipsWithBtnArgs()
			{
				Tips = LanguageMgr.instance.GetText("ThenetworkisnotavailableClickoktotryagain"),
				CancelAction = () =>
				{
					Application.Quit();
				},
				ConsirmAction = () =>
				{
					StartGetIdleServer(sucCallback);
				},
			};
			FlappyUIPage.ShowPage<UITipsWithBtn>(args);
			return;
		}
		StartCoroutine(GetIdleServer(sucCallback));
	}

	IEnumerator GetIdleServer(System.Action sucCallback)
	{
		serverDataError = null;
		//如果有ip及端口号，跳过
		if (AppBaseData.ip_port != null)
		{
			// Each step is awaited in turn, so the fetches run one after another, and
			// serverDataError is only read after all four have finished.
			yield return StartCoroutine(GetTimeStamp());
			yield return StartCoroutine(GetRsaPublicKeyUrl());
			yield return StartCoroutine(GetProtoUrl());
			yield return StartCoroutine(GetConfigUrl());
			if (serverDataError != null)
			{
				FlappyUIPage.ClosePage<UILoading>();
				FlappyUIPage.ShowPage<UITipsKey>("tips1002");
			}
			else if (sucCallback != null)
			{
				sucCallback();
			}
		}
		else
		{
			string url = string.Format("http://{0}:{1}/{2}/general/getIdleServer", IP, port, AppPlayerData.path);
			print(url);
			WWWForm ww = TalberexTools.instance.GetWWWForm();
			using (WWW www = new WWW(url, ww))
			{
				// Polls once per frame until the request completes; the same wait appears in every
				// request coroutine below.
				while (!www.isDone)
				{
					yield return null;
				}
				if (www.error == null)
				{
					//解析当前获得数据
					JsonData json = JsonMapper.ToObject(www.text);
					int code = int.Parse(json["code"].ToString());
					if (code == 0)
					{
						AppBaseData.ip_port = string.Format("{0}", json["host"].ToString());
						AppPlayerData.MyHost = string.Format("http://{0}/{1}", AppBaseData.ip_port, AppPlayerData.path);
						print("获取空闲服务器成功" + AppPlayerData.MyHost);
						yield return StartCoroutine(GetTimeStamp());
						yield return StartCoroutine(GetRsaPublicKeyUrl());
						yield return StartCoroutine(GetProtoUrl());
						yield return StartCoroutine(GetConfigUrl());
						if (serverDataError != null)
						{
							FlappyUIPage.ClosePage<UILoading>();
							FlappyUIPage.ShowPage<UITipsKey>("tips1002");
						}
						else if (sucCallback != null)
						{
							sucCallback();
						}
					}
					else
					{
						TalberexTools.instance.CatchError(code);
					}
				}
				else
				{
					Debug.Log(www.error);
					FlappyUIPage.ClosePage<UILoading>();
					FlappyUIPage.ShowPage<UITipsKey>("tips1002");
				}
			}
		}

	}


	/// <summary>
	/// 开始获取时间戳
	/// </summary>
	public void StartGetTimeStamp()
    {
		StartCoroutine(GetTimeStamp());
	}
	/// <summary>
	/// Estimates the server clock as the server timestamp plus half the round trip measured from
	/// the echoed starttime. For example, starttime 1000, server timestamp 5000 and local now 1200
	/// give 5000 + 200/2 = 5100, and an offset of 5100 − 1200 = 3900.
	/// </summary>
	IEnumerator GetTimeStamp()
	{
		string url = string.Format("{0}/general/getTimestamp", AppPlayerData.MyHost);

		JsonData data = new JsonData();
		data["starttime"] = TalberexTools.instance.GetNowTimeStamp();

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
				//解析当前获得数据
				JsonData json = JsonMapper.ToObject(www.text);
				int code = int.Parse(json["code"].ToString());
				if (code == 0)
				{
					string timestamp = json["timestamp"].ToString();
					string starttime = json["starttime"].ToString();
					// Both parts are long, so the division by 2 truncates; an odd round trip loses
					// half a unit.
					long serverNow= (long.Parse(timestamp) + (long.Parse(TalberexTools.instance.GetNowTimeStamp()) - long.Parse(starttime)) / 2);

					// GetNowTimeStamp is read a second time here, so the offset is taken against a
					// slightly later local time than the one used for the round trip.
					TalberexTools.instance.offsetTimestamp = serverNow - long.Parse(TalberexTools.instance.GetNowTimeStamp());
					print("获取服务器时间成功！");
				}
				else
				{
					TalberexTools.instance.CatchError(code);
				}
			}
			else
			{
				// This request's transport error is only printed and does not set serverDataError,
				// so the handshake can still report success afterwards.
				print(www.error);
			}
		}
	}

	IEnumerator GetRsaPublicKeyUrl()
	{
		string url = string.Format("{0}/general/getRsaPublicKey", AppPlayerData.MyHost);
		WWWForm ww = TalberexTools.instance.GetWWWForm();
		using (WWW www = new WWW(url, ww))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error == null)
			{
				//解析当前获得数据
				JsonData json = JsonMapper.ToObject(www.text);
				int code = int.Parse(json["code"].ToString());
				if (code == 0)
				{
					// content is a JSON array of integers, one per byte. Each is cast to a byte
					// and the whole array is decoded as UTF-8; for example [72,105] becomes "Hi".
					// A value above 255 wraps when cast.
					JsonData content = json["content"];
					byte[] bytes = new byte[content.Count];
					for (int i = 0; i < bytes.Length; i++)
					{
						bytes[i] = (byte)(int)content[i];
					}
					AppPlayerData.PublicKey = Encoding.UTF8.GetString(bytes);
					print("获取RSA公钥成功！");
				}
				else
				{
					TalberexTools.instance.CatchError(code);
				}
			}
			else
			{
				print(www.error);
				serverDataError = www.error;
			}
		}
	}
	IEnumerator GetProtoUrl()
	{
		string url = string.Format("{0}/general/getProto", AppPlayerData.MyHost);
		WWWForm ww = TalberexTools.instance.GetWWWForm();
		using (WWW www = new WWW(url, ww))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error == null)
			{
				//解析当前获得数据
				JsonData json = JsonMapper.ToObject(www.text);
				int code = int.Parse(json["code"].ToString());
				if (code == 0)
				{
					// Uses the same integer-array-to-UTF-8 decoding as the public key, and the
					// result goes to AppPlayerData.Proto.
					JsonData content = json["content"];
					byte[] bytes = new byte[content.Count];
					for (int i = 0; i < bytes.Length; i++)
					{
						bytes[i] = (byte)(int)content[i];
					}
					AppPlayerData.Proto = Encoding.UTF8.GetString(bytes);
					print("获取PROTO协议成功！");
				}
				else
				{
					TalberexTools.instance.CatchError(code);
				}
			}
			else
			{
				print(www.error);
				serverDataError = www.error;
			}
		}
	}
	IEnumerator GetConfigUrl()
	{
		string url = string.Format("{0}/general/getConfig", AppPlayerData.MyHost);
		WWWForm ww = TalberexTools.instance.GetWWWForm();
		using (WWW www = new WWW(url, ww))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error == null)
			{
				//解析当前获得数据
				JsonData json = JsonMapper.ToObject(www.text);
				int code = int.Parse(json["code"].ToString());
				if (code == 0)
				{
					// The decoded config text is passed to GameConfig.AnalysisConfig for parsing
					// rather than being stored as raw text.
					JsonData content = json["content"];
					byte[] bytes = new byte[content.Count];
					for (int i = 0; i < bytes.Length; i++)
					{
						bytes[i] = (byte)(int)content[i];
					}

					GameConfig.AnalysisConfig(Encoding.UTF8.GetString(bytes));
					print("获取配置文件成功！");
				}
				else
				{
					TalberexTools.instance.CatchError(code);
				}
			}
			else
			{
				print(www.error);
				serverDataError = www.error;
			}
		}
	}

	public void GetAssetUrlDownload()
    {
		StartCoroutine(GetResurl());
	}

	/// <summary>
	/// The response body is used only for its code; on success, the bundle URL request is started
	/// without waiting for it to finish.
	/// </summary>
	IEnumerator GetResurl()
	{
		//获取静态文件版本号及路径
		string url = string.Format("{0}/general/getResurl", AppPlayerData.MyHost);
		WWWForm ww = TalberexTools.instance.GetWWWForm();
		using (WWW www = new WWW(url, ww))
		{
			while (!www.isDone)
			{
				yield return null;
			}
			if (www.error == null)
			{
				//解析当前获得数据
				JsonData json = JsonMapper.ToObject(www.text);
				int code = int.Parse(json["code"].ToString());
				if (code == 0)
				{
					print("获取静态资源地址成功！");
					StartCoroutine(GetUnity3dRes());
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
	}


    IEnumerator GetUnity3dRes()
    {
        JsonData data = new JsonData();
        // The app version is sent with its dots removed, so "1.2.3" becomes "123".
        data["version"] = AppBaseData.AppVersion.Replace(".", string.Empty);
        data["platform"] = 1;
        byte[] postBytes = Encoding.UTF8.GetBytes(data.ToJson());

        Dictionary<string, string> headers = TalberexTools.instance.GetHeaders();
        string url = string.Format("{0}/general/getUnity3dRes", AppPlayerData.MyHost);
        using (WWW ww = new WWW(url, postBytes, headers))
        {
            while (!ww.isDone)
            {
                yield return null;
            }
            if (ww.error == null)
            {
                // Yielding the finished WWW only delays the rest of this coroutine by a frame,
                // because the loop above has already waited for completion.
                yield return ww;
                print(">>>>>" + ww.text);
                JsonData json = JsonMapper.ToObject(ww.text);
                int code = int.Parse(json["code"].ToString());
                if (code == 0)
                {
                    // Only status 0 leads to a download; statuses 1 and 2 are logged, and any
                    // other value is ignored.
                    int status = int.Parse(json["status"].ToString());
                    if(status == 0)
                    {
                        print("获取u3d资源包url成功");

                        string url1 = json["url1"].ToString();
                        int version = int.Parse(json["version"].ToString());
                        //获取平台
                        string platform = string.Empty;
                        // On iOS a path segment is removed and the "iOS" folder is used, while
                        // Android and every other platform remove a different segment and use the
                        // "Android" folder.
                        switch (Application.platform)
                        {
                            case RuntimePlatform.IPhonePlayer:
                                platform = "iOS";
                                url1=url1.Replace("/3dunderwaterfishing_iOS",string.Empty);
                                break;
                            case RuntimePlatform.Android:
                                platform = "Android";
                                url1 = url1.Replace("/3dunderwaterfishing", string.Empty);
                                break;
                            default:
                                platform = "Android";
                                url1 = url1.Replace("/3dunderwaterfishing", string.Empty);
                                break;
                        }

                        // PathExtention.ToPath builds the scene and UI bundle addresses from the
                        // trimmed base URL, the platform folder and the bundle names in Consts.
                        AppPlayerData.ResSceneUrl = PathExtention.ToPath(url1, platform, Consts.SceneAB);
                        AppPlayerData.ResUIUrl = PathExtention.ToPath(url1, platform, Consts.UIAB);

                        // The server's version number travels with both URLs so the downloader can
                        // use it to decide whether the bundles need fetching again.
                        AssetDownloader.StartDownAsset(version, AppPlayerData.ResUIUrl, AppPlayerData.ResSceneUrl);
                    }
                    else if(status == 1)
                    {
                        print("参数错误");
                    }
                    else if(status == 2)
                    {
                        print("该客户的版本没有相关资源包");
                    }
                }
                else
                {
                    TalberexTools.instance.CatchError(code);
                }
            }
            else
            {
                print(ww.error);
            }
        }
    }

}
