/*
 * Localizes a Text. Init applies the text for its key and a font from LanguageMgr, then registers
 * so that every language change calls ChangeLanguage again. OnDestroy unregisters it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIText : MonoBehaviour
{
	[SerializeField]
	private string key;
	private UIText uIText;
	private UnityEngine.UI.Text text;

	public string Key
	{
		set { key = value; }
	}
	// Use this for initialization
	void Start()
	{
		Init();
	}

	public void Init()
	{
		text = this.gameObject.GetComponent<Text>();
		uIText = transform.GetComponent<UIText>();
		ChangeLanguage();
		LanguageMgr.instance.uITextList.Add(uIText);
	}


	public void ChangeLanguage()
	{
		// Text under a Button gets EffectFont and any other gets SystemFont, so the object needs a
		// parent.
		if (transform.parent.GetComponent<UnityEngine.UI.Button>())
		{
			text.font = LanguageMgr.instance.EffectFont;
		}
		else
		{
			text.font = LanguageMgr.instance.SystemFont;
		}
		if (!string.IsNullOrEmpty(key))
		{
			var strText = LanguageMgr.instance.GetText(key);
			// An empty result, such as a missing key, keeps the current text.
			if (strText == "English")
			{
				text.text = "English(Asia)";
			}
			else if (!string.IsNullOrEmpty(strText))
			{
				
				text.text= strText;
			}
		}

	}

	private void OnDestroy()
	{
		if (LanguageMgr.instance)
		{
			LanguageMgr.instance.uITextList.Remove(uIText);
		}
	}
}
