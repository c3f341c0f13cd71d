using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ConfigModel
{
    private Dictionary<System.Type, object> configDict = new Dictionary<System.Type, object>();

    public ConfigModel()
    {
    }

    /// <summary>
    /// Call only once. Dictionary.Add throws on a second registration of the same type.
    /// </summary>
    public void Initialize()
    {
        var path = Path.Combine("Config", "OfflineRoundConfig");
        OfflineRoundConfigs offlineRoundConfigs = LoadJson<OfflineRoundConfigs>(path);
        configDict.Add(offlineRoundConfigs.GetType(), offlineRoundConfigs);

        var path2 = Path.Combine("Config", "Config");
        ConfigRoot configRoot = LoadJson<ConfigRoot>(path2);
        configDict.Add(configRoot.GetType(), configRoot);

        // Config is read twice: once into ConfigRoot and once as raw text for GameConfig.
        var textAsset = Resources.Load<TextAsset>(path2);

        GameConfig.AnalysisConfig(textAsset.text);

        var path3 = Path.Combine("Config", "ConstantsConfig");
        ConstantsConfigs constantsConfigs = LoadJson<ConstantsConfigs>(path3);
        configDict.Add(constantsConfigs.GetType(), constantsConfigs);

        // Entry 4 of the constants list gives the initial offline bullet count.
        OfflineGameConfig.initBullet = constantsConfigs.ConstantsList[4].num;
    }

    private static K LoadJson<K>(string path)
    {
        var textAsset = Resources.Load<TextAsset>(path);
        K k = JsonUtility.FromJson<K>(textAsset.text);
        return k;
    }

    /// <summary>
    /// Throws KeyNotFoundException for any type Initialize has not registered.
    /// </summary>
    public T GetConfig<T>()
    {
        T value = (T)configDict[typeof(T)];
        if (value != null)
        {
            return value;
        }
        return default(T);
    }
}
