/*
 * Player profile values kept in PlayerPrefs. Initialize mirrors the nickname, record wealth and
 * pearl count into reactive properties, and each subscription writes its property back when it
 * changes. The class also keeps a cannon unlock bitmask, flags for abnormal exit and rename, and a
 * submarine ID that grows on every read. Initialize needs ConfigModel injected and initialised
 * first, because the pearl default comes from ConstantsConfigs.
 */
using UniRx;
using UnityEngine;
using System;

public class SubmarineModel
{
    public StringReactiveProperty Nickname;
    public IntReactiveProperty RecordWealth;
    public IntReactiveProperty Pearl;

    [Inject]
    public ConfigModel ConfigModel { get; set; }

    //后端数据  未解锁的炮台等级标志位
    public int UnlockData
    {
        get
        {
            // Defaults to 1, meaning only bit 0 is set, when nothing is stored.
            return PlayerPrefs.GetInt("UnlockData", 1);
        }

        set
        {
            PlayerPrefs.SetInt("UnlockData", value);
        }
    }

    //上次退出房间时 异常退出标志位
    public int AbnormalExit
    {
        get
        {
            return PlayerPrefs.GetInt("AbnormalExit", 0);
        }

        set
        {
            PlayerPrefs.SetInt("AbnormalExit", value);
        }
    }

    //新玩家登录的时候 清除未解锁的炮台等级标志位
    public void ClearUnlockData()
    {
        PlayerPrefs.DeleteKey("UnlockData");
    }

    private static int _recordWealth
    {
        get
        {
            return PlayerPrefs.GetInt("RecordWealth", 0);
        }
        set
        {
            PlayerPrefs.SetInt("RecordWealth", value);
        }
    }

    public int SubmarineID
    {
        get
        {
            // Every read increments and saves the stored value; with nothing stored, the first
            // read returns 2 and the next returns 3.
            int submarineID = PlayerPrefs.GetInt("SubmarineID", 1) + 1;
            PlayerPrefs.SetInt("SubmarineID", submarineID);
            return submarineID;
        }
    }

    private string _name
    {
        get
        {
            // The default name is the localized "other6" text with 90 appended.
            return PlayerPrefs.GetString("Name", LanguageMgr.instance.GetText("other6") + 90);
        }
        set
        {
            PlayerPrefs.SetString("Name", value);
        }
    }

    //是否重新设置过名称  0为没  1为已经
    public int HasRename
    {
        get
        {
            return PlayerPrefs.GetInt("HasRename", 0);
        }

        set
        {
            PlayerPrefs.SetInt("HasRename", value);
        }
    }

    private int _Pearl
    {
        get
        {
            // The default is looked up on every read, not only when the key is missing.
            // ConstantsList must have at least four entries.
            int DefaultN = ConfigModel.GetConfig<ConstantsConfigs>().ConstantsList[3].num;

            return PlayerPrefs.GetInt("Pearl", DefaultN);
        }
        set
        {
            PlayerPrefs.SetInt("Pearl", value);
        }
    }

    public readonly int[] CannonRequestCoins = new int[] { 0, 30000, 60000, 100000, 150000 };

    public bool CancelCreate;


    public void Initialize()
    {
        // UniRx sends the current value on subscribe, so each property at once writes its loaded
        // or default value back to PlayerPrefs.
        Nickname = new StringReactiveProperty(_name);
        Nickname.Subscribe(name =>
        {
            _name = name;
        });
        RecordWealth = new IntReactiveProperty(_recordWealth);
        RecordWealth.Subscribe(wealth =>
        {
            _recordWealth = wealth;
        });
        Pearl = new IntReactiveProperty(_Pearl);
        Pearl.Subscribe(pearl =>
        {
            _Pearl = pearl;
        });
    }

    public void CreateSubmarine()
    {
        // Only clears CancelCreate.
        CancelCreate = false;
    }

    int MAX_USER_COUNT = 4;

    public bool CheckLock(int index)
    {
        // Returns true when bit index is clear in UnlockData. For example, with 5 (binary 101),
        // index 1 gives 2 & 5 = 0 and returns true, and index 2 gives 4 & 5 = 4 and returns false.
        int mask = 1 << index;
        int unlockData = UnlockData;
        mask &= unlockData;

        return mask <= 0 ? true : false;
    }

    public void UpdateLock(int index)
    {
        // Sets bit index and saves it; for example, 1 with index 2 becomes 5, and an already set
        // bit leaves the value unchanged.
        int mask = 1 << index;
        int unlockData = UnlockData;
        mask |= unlockData;
        UnlockData = mask;
    }
}
