/*
 * Static app-wide player state: login flags, the current user's UInfo, values stored in
 * PlayerPrefs, and head pictures. Pictures reach the shared HeadPicDict in two ways. GetHeadPic
 * draws a numbered local picture per user the first time and caches it. SetHeadTex downloads a
 * texture and stores it under the current uinfo.Userid, replacing any picture already cached for
 * that user.
 */
using Talberex.NetWork;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Flappy.Framework.Tools;

public class AppPlayerData : AppBaseData
{
    public static string MyHost
    {
        get;
        set;
    }

    public static string Proto
    {
        get;
        set;
    }

    public static string PublicKey
    {
        get;
        set;
    }

    public static int Gold
    {
        get;
        set;
    }

    public static int AutoShoot = 0;

    public static int LockFish = 0;

    public static int HasLoadAsset
    {
        get
        {
            // Returns 0 until a value has been stored.
            return PlayerPrefs.GetInt("HasLoadAsset", 0);
        }
        set
        {
            PlayerPrefs.SetInt("HasLoadAsset", value);
        }
    }

    //本机的头像没有随机  其余人都有  保存本机的头像ID
    static int SelfHeadID
    {
        get
        {
            // -1 means no head ID has been stored yet; GetHeadPic stores the first one it draws
            // for user 1.
            return PlayerPrefs.GetInt("SelfHeadID", -1);
        }
        set
        {
            PlayerPrefs.SetInt("SelfHeadID", value);
        }
    }

    #region 头像
    // 普通图片
    public static IEnumerator SetHeadTex(string url)
    {
        // The download runs on FlappyLoom.Current, so a caller that yields on this enumerator
        // waits until it finishes.
        yield return FlappyLoom.Current.StartCoroutine(IESetHeadTex(url));
    }

    static IEnumerator IESetHeadTex(string url)
    {
        // A null or empty URL leaves the cache untouched.
        if (string.IsNullOrEmpty(url))
        {
            yield break;
        }
        using (var www = new WWW(url))
        {
            // Polls once per frame until the request completes.
            while (!www.isDone)
            {
                yield return null;
            }
            // On error nothing is stored, so any picture cached earlier stays.
            if (www.error == null)
            {
                // The key is the current uinfo.Userid at completion time, not anything taken from
                // the URL.
                if (HeadPicDict.ContainsKey(uinfo.Userid))
                {
                    HeadPicDict[uinfo.Userid] = www.texture as Texture;
                }
                else
                {
                    HeadPicDict.Add(uinfo.Userid, www.texture as Texture);
                }
            }
        }
    }

    /// <summary>
    /// Every head ID given out by GetHeadPic is appended here and passed to RandomRange on the next
    /// draw.
    /// </summary>
    static List<int> UsedHeadIDList = new List<int>();
    static Dictionary<int, Texture> HeadPicDict = new Dictionary<int, Texture>();

    public static Texture GetHeadPic(int userID)
    {
        if (!HeadPicDict.ContainsKey(userID))
        {
            // A random ID is drawn even for user 1; it is replaced below when a saved SelfHeadID
            // exists.
            var headID = RandomExtention.RandomRange(1, 80, UsedHeadIDList.ToArray());
            if (userID == 1)
            {
                // User 1 keeps the same picture across launches. For example, if the first run
                // draws 17, it is saved, and later runs reuse 17 instead of the new draw.
                if (SelfHeadID == -1)
                {
                    SelfHeadID = headID;
                }
                else
                {
                    headID = SelfHeadID;
                }
            }
            var headPic = GetHeadPicHelper<Texture>.GetPic(headID);
            // The ID is recorded and the texture cached, so later calls for this user return it
            // without drawing again.
            UsedHeadIDList.Add(headID);
            HeadPicDict.Add(userID, headPic);
            return headPic;
        }
        else
        {
            return HeadPicDict[userID];
        }
    }
    #endregion

	//普通场景资源
	public static string ResSceneUrl
	{
		get
		{
			// Empty until a URL has been stored.
			return PlayerPrefs.GetString("ResSceneUrl", string.Empty);
		}

		set
		{
			PlayerPrefs.SetString("ResSceneUrl", value);
		}
	}

	//普通UI资源
	public static string ResUIUrl
    {
        get
        {
			return PlayerPrefs.GetString("ResUIUrl", string.Empty);
        }

        set
        {
			PlayerPrefs.SetString("ResUIUrl", value);
        }
    }

	//资源版本号
	public static int AssetVersion
	{
		get
		{
			// -1 when no asset version has been stored.
			return PlayerPrefs.GetInt("AssetVersion", -1);
		}

		set
		{
			PlayerPrefs.SetInt("AssetVersion", value);
		}
	}

    public static bool IsFirstBuy = false;
    public static string Headimg = string.Empty;

    public static bool HasConnected = false;//“已经登录”是否登录过一次
    public static bool IsGuestLogin = false;//是否已经登录的是游客
    public static bool HasLogin = false;//是否已经登录
    public static UInfo uinfo = new UInfo();//我的信息
    /// <summary>
    /// Built once, when the type is initialized, from AppBaseData.project and version.
    /// </summary>
    public static string path = string.Format("{0}/{1}", AppBaseData.project, AppBaseData.version);//更新路径
}
