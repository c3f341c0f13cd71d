/*
 * Aligns the Text on this object by language: centered for Chinese and left-aligned for English.
 * Other languages keep the current alignment. It listens to LanguageMgr only while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class MoneyTextTransition : MonoBehaviour
{
    private Text text;

    void OnEnable()
    {
        text = GetComponent<Text>();
        // The manager may not exist yet. The alignment is still applied just below from the stored
        // setting, so the text starts out correct either way.
        if (LanguageMgr.instance)
        {
            LanguageMgr.instance.OnLanguageChange += OnChange;
        }
        OnChange(AppSettingInfo.systemLanguage);
    }

    void OnDisable()
    {
        // The handler goes with each disable (and before a destroy); the next enable adds it again.
        if (LanguageMgr.instance)
        {
            LanguageMgr.instance.OnLanguageChange -= OnChange;
        }
    }

    void OnChange(SystemLanguage lan)
    {
        switch (lan)
        {
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.Chinese:
                text.alignment = TextAnchor.MiddleCenter;
                break;
            case SystemLanguage.ChineseTraditional:
                text.alignment = TextAnchor.MiddleCenter;
                break;
            case SystemLanguage.English:
                text.alignment = TextAnchor.MiddleLeft;
                break;
            default:
                break;
        }
    }    
}
