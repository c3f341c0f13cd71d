/*
 * Loads localized strings and fonts, then pushes them to the UI. Awake sets the singleton and
 * picks a language. ChangeLanguage stores that language and rebuilds the key-to-text dictionary
 * from the 3DFishingLocalization JSON. It then picks fonts, adds the UserProtocol text, refreshes
 * the registered UIText and UIImage objects, replays the callbacks of the active scene and raises
 * OnLanguageChange. AddAction runs a callback at once and keeps it for later changes; each level
 * load drops the kept callbacks.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class LanguageMgr : MonoBehaviour
{
	public Font SystemFont;
	public Font EffectFont;
	public static List<SystemLanguage> systemLanguages;
	public Action<SystemLanguage> OnLanguageChange;
	public List<UIImage> uIImages = new List<UIImage>();
    public  List<UIText> uITextList = new List<UIText>();
	private Dictionary<string, string> LanguageDictionary = new Dictionary<string, string>();
	public List<Action> GameActions = new List<Action>();
	public List<Action> LobbyActions = new List<Action>();


	public static LanguageMgr instance;
	void Awake()
	{
		instance = this;
		systemLanguages = new List<SystemLanguage>()
		{
			SystemLanguage.English,
			SystemLanguage.ChineseSimplified,
			SystemLanguage.ChineseTraditional
		};
		// A language chosen before (read by AppInit) is kept; else the device language, falling back
		// to English when it isn't one of the three supported ones.
		if (PlayerPrefs.HasKey("3DFishing_Languge"))
		{
			ChangeLanguage(AppSettingInfo.systemLanguage);
		}
		else if (systemLanguages.Contains(Application.systemLanguage))
		{
			ChangeLanguage(Application.systemLanguage);
		}
		else
		{
			ChangeLanguage(SystemLanguage.English);
		}
    }


	public void AddAction(Action action, Scene scene)
	{
		// Runs at once so the caller shows the current text; only Game and Lobby callbacks are
		// kept, so any other scene gets just this one run.
		action();
		if (scene.Equals(Scene.Game))
			GameActions.Add(action);
		else if (scene.Equals(Scene.Lobby))
			LobbyActions.Add(action);
	}

	public string GetText(string key)
	{
		// A missing key logs the key and the object name and returns an empty string, which UIText
		// leaves unapplied.
		if (LanguageDictionary.ContainsKey(key))
		{
			return LanguageDictionary[key];
		}
		else
		{
			print("缺少了:" + key);
			print(transform.name);
			return string.Empty;
		}
	}
    public void ChangeLanguage(SystemLanguage language)
	{
        AppSettingInfo.systemLanguage = language;
        PlayerPrefs.SetString("3DFishing_Languge", AppSettingInfo.systemLanguage.ToString());
        PlayerPrefs.Save();

		TextAsset TextAsset = Resources.Load<TextAsset>("3DFishingLocalization");
		var localization = JsonMapper.ToObject(TextAsset.ToString());
		JsonData json = localization["Languages"];
		// Clearing first makes a second call replace the entries rather than merge them; a
		// duplicate Key makes Add throw, and it is logged and rethrown.
		LanguageDictionary.Clear();
		var languageKey = language.ToString();

		for (int i = 0; i < json.Count; i++)
		{
			var key = json[i]["Key"].ToString();
			var value = json[i][languageKey].ToString();
			try
			{
				LanguageDictionary.Add(key, value);
			}
			catch (Exception)
			{
				Debug.Log(string.Empty + key);
				throw;
			}
			
		}

        // Chinese counts as ChineseSimplified, and every other language except ChineseTraditional
        // falls back to English. The reassigned local also picks the UserProtocol file and the
        // OnLanguageChange argument.
        switch (language)
        {
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.Chinese:
                SystemFont = Resources.Load<Font>(@"Font/ChineseSimplified/SystemFont");
                EffectFont = Resources.Load<Font>(@"Font/ChineseSimplified/EffectFont1");
                language = SystemLanguage.ChineseSimplified;
                break;
            case SystemLanguage.ChineseTraditional:
                SystemFont = EffectFont = Resources.Load<Font>(@"Font/English/Font");
                language = SystemLanguage.ChineseTraditional;
                break;
            default:
                SystemFont = EffectFont = Resources.Load<Font>(@"Font/English/Font");
                language = SystemLanguage.English;
                break;
        }
        string filePath = string.Format(@"Language/UserProtocol/{0}", language.ToString());
		var UserProtocol = Resources.Load<TextAsset>(filePath).ToString();
		LanguageDictionary.Add("UserProtocol", UserProtocol);
		// Walking backward lets entries for destroyed objects be removed without skipping the next
		// one.
		for (int i = uITextList.Count - 1; i >= 0; i--)
		{
			if (uITextList[i] == null)
			{
				uITextList.RemoveAt(i);
			}
			else
			{
				uITextList[i].ChangeLanguage();
			}
        }
		foreach (var item in uIImages)
		{
			item.ChangeLanguage();
		}
		if (SceneManager.GetActiveScene().name.Equals("Game"))
		{
			foreach (var item in GameActions)
			{
				item();
			}
		}
		if (SceneManager.GetActiveScene().name.Equals("Lobby"))
		{
			foreach (var item in LobbyActions)
			{
				item();
			}
		}
		if (OnLanguageChange != null)
		{
			OnLanguageChange(language);
		}

	}

	void OnLevelWasLoaded(int level)
	{
		// Callbacks belong to the scene that registered them, so they are dropped when another
		// level loads.
		GameActions.Clear();
		LobbyActions.Clear();
	}
}
