/*
 * Keeps the settings in AppSettingInfo in step with PlayerPrefs. On wake, each of the four integer
 * flags is written from its current default when no key is stored, and read back from its key
 * otherwise; the language is parsed from a stored string. On destroy, all five values are written
 * back and saved. A context-menu command wipes the stored preferences.
 */
using System;
using UnityEngine;

public class AppInit : MonoBehaviour
{
    void Awake()
    {
        if (!PlayerPrefs.HasKey("3DFishing_BGM"))
        {
            PlayerPrefs.SetInt("3DFishing_BGM", AppSettingInfo.BgmFlag);
        }
        else
        {
            AppSettingInfo.BgmFlag = PlayerPrefs.GetInt("3DFishing_BGM");
        }

        if (!PlayerPrefs.HasKey("3DFishing_SFX"))
        {
            PlayerPrefs.SetInt("3DFishing_SFX", AppSettingInfo.SfxFlag);
        }
        else
        {
            AppSettingInfo.SfxFlag = PlayerPrefs.GetInt("3DFishing_SFX");
        }
        if (!PlayerPrefs.HasKey("3DFishing_Shock"))
        {
            PlayerPrefs.SetInt("3DFishing_Shock", AppSettingInfo.ShockFlag);
        }
        else
        {
            AppSettingInfo.ShockFlag = PlayerPrefs.GetInt("3DFishing_Shock");
        }
        if (!PlayerPrefs.HasKey("3DFishing_Quality"))
        {
            PlayerPrefs.SetInt("3DFishing_Quality", AppSettingInfo.QualityFlag);
        }
        else
        {
            AppSettingInfo.QualityFlag = PlayerPrefs.GetInt("3DFishing_Quality");
        }

        var defaultLanguage = SystemLanguage.ChineseTraditional.ToString();

        var storedLanguage = PlayerPrefs.GetString("3DFishing_Languge", defaultLanguage);

        // Enum.Parse throws if the stored string is not a SystemLanguage name; when no key exists,
        // ChineseTraditional is parsed.
        AppSettingInfo.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), storedLanguage, false);
    }

    private void OnDestroy()
    {
        PlayerPrefs.SetInt("3DFishing_BGM", AppSettingInfo.BgmFlag);
        PlayerPrefs.SetInt("3DFishing_SFX", AppSettingInfo.SfxFlag);
        PlayerPrefs.SetInt("3DFishing_Shock", AppSettingInfo.ShockFlag);
        PlayerPrefs.SetInt("3DFishing_Quality", AppSettingInfo.QualityFlag);
        PlayerPrefs.SetString("3DFishing_Languge", AppSettingInfo.systemLanguage.ToString());

        PlayerPrefs.Save();
    }

    [ContextMenu("ClearKeys")]
    public void DeleteKeys()
    {
        // Removes every stored key, not only the ones this class writes.
        PlayerPrefs.DeleteAll();
    }
}
