/*
 * Sets up one entry of a language list. Init puts the localized name of the given language into
 * the child Text and adds a UIText keyed by that name. It also wires the Button to switch to that
 * language and close the UISet page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Flappy.UI;
public class LanguageItem : MonoBehaviour {

    private Image image;
    private Text text;
    private Button _btn;

    public void Init(SystemLanguage systemLanguage)
    {
        image = transform.GetComponent<Image>();
        text = transform.GetComponentInChildren<Text>();
        _btn = transform.GetComponent<Button>();

        _btn.onClick.AddListener(() => { LanguageMgr.instance.ChangeLanguage(systemLanguage); FlappyUIPage.ClosePage<UISet>(); });

        text.text = LanguageMgr.instance.GetText(systemLanguage.ToString());

        UIText uiText = text.gameObject.AddComponent<UIText>();

        uiText.Key = systemLanguage.ToString();
    }
}
