/*
 * Loads JSON config assets from Resources during Initialize and caches each one under its runtime
 * type. GetConfig<T> then looks it up by typeof(T). Config/Config is read twice: once into
 * ConfigRoot and once as raw text for GameConfig.AnalysisConfig. Initialize must run exactly once
 * before any GetConfig call, because Dictionary.Add throws on a repeated type.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ConfigModel
{
    private Dictionary<System.Type, object> configDict = new Dictionary<System.Type, object>();

    public ConfigModel()
    {
    }

    public void Initialize()
    {
        var roundConfigPath = Path.Combine("Config", "OfflineRoundConfig");
        OfflineRoundConfigs offlineRoundConfigs = LoadJson<OfflineRoundConfigs>(roundConfigPath);
        configDict.Add(offlineRoundConfigs.GetType(), offlineRoundConfigs);

        var configPath = Path.Combine("Config", "Config");
        ConfigRoot configRoot = LoadJson<ConfigRoot>(configPath);
        configDict.Add(configRoot.GetType(), configRoot);

        var textAsset = Resources.Load<TextAsset>(configPath);

        GameConfig.AnalysisConfig(textAsset.text);

        var constantsPath = Path.Combine("Config", "ConstantsConfig");
        ConstantsConfigs constantsConfigs = LoadJson<ConstantsConfigs>(constantsPath);
        configDict.Add(constantsConfigs.GetType(), constantsConfigs);

        // Reads element 4, so ConstantsList needs at least five entries.
        OfflineGameConfig.initBullet = constantsConfigs.ConstantsList[4].num;
    }

    private static K LoadJson<K>(string path)
    {
        // Resources paths are given without a file extension and are relative to a Resources
        // folder.
        var textAsset = Resources.Load<TextAsset>(path);
        return JsonUtility.FromJson<K>(textAsset.text);
    }

    public T GetConfig<T>()
    {
        // The indexer throws KeyNotFoundException for a type that was never registered; the null
        // check below only handles a stored null.
        T value = (T)configDict[typeof(T)];
        if (value != null)
        {
            return value;
        }
        return default(T);
    }
}
