/*
 * Localized image: on Start it registers with LanguageMgr so it can be refreshed later, and
 * ChangeLanguage loads the sprite for its key and the current language.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIImage : MonoBehaviour
{
    Image image;
    UIImage uIImage;
    [SerializeField]
    string key;

    private void Start()
    {
        image = transform.GetComponent<Image>();
        uIImage = transform.GetComponent<UIImage>();

        LanguageMgr.instance.uIImages.Add(uIImage);
        ChangeLanguage();
    }
    public void ChangeLanguage()
    {
        string path = string.Format("Image/{0}/{1}", key, AppSettingInfo.systemLanguage);
        var sprite = Resources.Load<Sprite>(path);
        // If no sprite exists for that language, the current one stays.
        if (sprite != null)
        {
            image.sprite = sprite;
        }
    }

    private void OnDestroy()
    {
        LanguageMgr.instance.uIImages.Remove(uIImage);
    }
}
