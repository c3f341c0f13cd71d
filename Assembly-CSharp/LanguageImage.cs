/*
 * Swaps the sprite of the Image on this object to match a language. While enabled, it listens to
 * LanguageMgr's OnLanguageChange and picks the simplified, traditional or English Chinese sprite.
 */
using UnityEngine;
using UnityEngine.UI;
[RequireComponent(typeof(Image))]
public class LanguageImage : MonoBehaviour
{
    private Image image;
    [SerializeField]
    private Sprite chineseSprite;
    [SerializeField]
    private Sprite englishSprite;
    [SerializeField]
    private Sprite chineseTraditionalSprite;
    /// <summary>
    /// Subscribes on every enable; OnDisable unsubscribes again.
    /// </summary>
    void OnEnable()
    {
        image = transform.GetComponent<Image>();
        LanguageMgr.instance.OnLanguageChange += OnChangeLanguage;        
        // This call comes after subscribing, so any OnLanguageChange it raises already reaches
        // OnChangeLanguage.
        LanguageMgr.instance.ChangeLanguage(AppSettingInfo.systemLanguage);
    }    

    void OnDisable()
    {
        LanguageMgr.instance.OnLanguageChange -= OnChangeLanguage;
    }

    public void OnChangeLanguage(SystemLanguage systemLanguage)
    {
        // Returns early if the Image is not there, for example when the event fires before
        // OnEnable has fetched it.
        if(!image)
            return;        
        switch (systemLanguage)
        {
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.Chinese:
                image.sprite = chineseSprite;
                break;
            case SystemLanguage.ChineseTraditional:
                image.sprite = chineseTraditionalSprite;
                break;
            case SystemLanguage.English:
                image.sprite = englishSprite;
                break;
            // Any other language leaves the current sprite unchanged.
            default:
                break;
        }
    }         
}
