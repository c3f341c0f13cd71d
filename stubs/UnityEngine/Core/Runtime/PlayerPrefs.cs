// Stand-in for UnityEngine.PlayerPrefs (Unity engine): int, float and string values by key, kept in
// PlayerPrefs.json in the data folder; written on Save and when the application quits.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static readonly object s_Lock = new object();
        private static Dictionary<string, int> s_Ints = new Dictionary<string, int>();
        private static Dictionary<string, float> s_Floats = new Dictionary<string, float>();
        private static Dictionary<string, string> s_Strings = new Dictionary<string, string>();

        private static string FilePath
        {
            get { return Path.Combine(Host.DataFolder ?? ".", "PlayerPrefs.json"); }
        }

        /// <summary>Reads the file of the current data folder afresh (Host.Start).</summary>
        internal static void Load()
        {
            lock (s_Lock)
            {
                s_Ints = new Dictionary<string, int>();
                s_Floats = new Dictionary<string, float>();
                s_Strings = new Dictionary<string, string>();
                if (Host.DataFolder == null || !File.Exists(FilePath))
                {
                    return;
                }
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(FilePath)))
                {
                    JsonElement root = doc.RootElement;
                    if (root.TryGetProperty("int", out JsonElement ints))
                    {
                        foreach (JsonProperty p in ints.EnumerateObject())
                        {
                            s_Ints[p.Name] = p.Value.GetInt32();
                        }
                    }
                    if (root.TryGetProperty("float", out JsonElement floats))
                    {
                        foreach (JsonProperty p in floats.EnumerateObject())
                        {
                            s_Floats[p.Name] = p.Value.GetSingle();
                        }
                    }
                    if (root.TryGetProperty("string", out JsonElement strings))
                    {
                        foreach (JsonProperty p in strings.EnumerateObject())
                        {
                            s_Strings[p.Name] = p.Value.GetString();
                        }
                    }
                }
            }
        }

        public static void Save()
        {
            // Unity always has a store to write to; here Save does nothing while Host.DataFolder
            // is null, so values set then stay in memory only.
            if (Host.DataFolder == null)
            {
                return;
            }
            lock (s_Lock)
            {
                var all = new Dictionary<string, object> { { "int", s_Ints }, { "float", s_Floats }, { "string", s_Strings } };
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
                File.WriteAllText(FilePath, JsonSerializer.Serialize(all, new JsonSerializerOptions { WriteIndented = true }));
            }
        }

        private static void Remove(string key)
        {
            s_Ints.Remove(key);
            s_Floats.Remove(key);
            s_Strings.Remove(key);
        }

        public static void SetInt(string key, int value)
        {
            lock (s_Lock)
            {
                Remove(key);
                s_Ints[key] = value;
            }
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            lock (s_Lock)
            {
                return s_Ints.TryGetValue(key, out int v) ? v : defaultValue;
            }
        }

        public static void SetFloat(string key, float value)
        {
            lock (s_Lock)
            {
                Remove(key);
                s_Floats[key] = value;
            }
        }

        public static float GetFloat(string key, float defaultValue)
        {
            lock (s_Lock)
            {
                return s_Floats.TryGetValue(key, out float v) ? v : defaultValue;
            }
        }

        public static void SetString(string key, string value)
        {
            lock (s_Lock)
            {
                Remove(key);
                s_Strings[key] = value ?? "";
            }
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            lock (s_Lock)
            {
                return s_Strings.TryGetValue(key, out string v) ? v : defaultValue;
            }
        }

        public static bool HasKey(string key)
        {
            lock (s_Lock)
            {
                return s_Ints.ContainsKey(key) || s_Floats.ContainsKey(key) || s_Strings.ContainsKey(key);
            }
        }

        public static void DeleteKey(string key)
        {
            lock (s_Lock)
            {
                Remove(key);
            }
        }

        public static void DeleteAll()
        {
            lock (s_Lock)
            {
                s_Ints.Clear();
                s_Floats.Clear();
                s_Strings.Clear();
            }
        }
    }
}
