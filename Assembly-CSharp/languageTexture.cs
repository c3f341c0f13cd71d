/*
 * Sets the main texture of the first child Renderer's material by language. _textures index 0 is
 * simplified Chinese, 1 is traditional and 2 is English, so the array needs three entries. It
 * subscribes on each enable and then asks LanguageMgr to apply the saved language.
 */
using UnityEngine;
using UnityEngine.UI;

public class languageTexture : MonoBehaviour {

    private Material _mat;
    [SerializeField]
    private Texture[] _textures;

	// Use this for initialization
	void OnEnable () 
    {
        // Renderer.material gives this renderer its own material instance, so changing the texture
        // does not affect other objects that share the asset.
        _mat = GetComponentInChildren<Renderer>().material;
        LanguageMgr.instance.OnLanguageChange += OnChangeLanguage;
        LanguageMgr.instance.ChangeLanguage(AppSettingInfo.systemLanguage);
    }	    

    public void OnChangeLanguage(SystemLanguage systemLanguage)
    {
        switch (systemLanguage)
        {
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.Chinese:
                _mat.SetTexture("_MainTex", _textures[0]);
                break;
            case SystemLanguage.ChineseTraditional:
                _mat.SetTexture("_MainTex", _textures[1]);
                break;
            case SystemLanguage.English:
                _mat.SetTexture("_MainTex", _textures[2]);
                break;
            default:
                break;
        }
    }         
}
