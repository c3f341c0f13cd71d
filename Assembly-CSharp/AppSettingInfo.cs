/*
 * Static settings that AppInit, LanguageMgr and FishBeHitSoundManager all read or write.
 */
using UnityEngine;

public static class AppSettingInfo
{
    public static int BgmFlag;
    public static int SfxFlag;
    public static int ShockFlag;
    public static int QualityFlag;
    public static SystemLanguage systemLanguage = SystemLanguage.English;
}
