// Stand-in for UnityEngine.Resources (Unity engine): loads from the resources folder given to Host.Start.
// Text files `<path>.<ext>` become TextAssets, `<path>.layout` a prefab GameObject (built once and kept),
// any other asset type (sprites, textures, clips, fonts, materials) a blank placeholder named after the path.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();
        private static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();

        internal static void Reset()
        {
            s_Cache.Clear();
            s_Prefabs.Clear();
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
            {
                return null;
            }
            path = path.Replace('\\', '/').Trim('/');
            string key = systemTypeInstance.FullName + "|" + path;
            if (s_Cache.TryGetValue(key, out Object cached) && cached)
            {
                return cached;
            }
            Object loaded = LoadUncached(path, systemTypeInstance);
            if (loaded != null)
            {
                s_Cache[key] = loaded;
            }
            return loaded;
        }

        private static Object LoadUncached(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                string layout = Path.Combine(Host.ResourcesFolder ?? ".", path + ".layout");
                if (File.Exists(layout))
                {
                    if (!s_Prefabs.TryGetValue(path, out GameObject prefab) || !prefab)
                    {
                        prefab = LayoutReader.LoadPrefab(layout);
                        s_Prefabs[path] = prefab;
                    }
                    if (prefab == null || type == typeof(Object) || type == typeof(GameObject))
                    {
                        return prefab;
                    }
                    return prefab.GetComponent(type);
                }
                if (type != typeof(Object))
                {
                    return null;
                }
            }
            if (type == typeof(Object) || type == typeof(TextAsset))
            {
                string file = FindTextFile(path);
                if (file != null)
                {
                    TextAsset asset = new TextAsset();
                    asset.m_Bytes = File.ReadAllBytes(file);
                    asset.m_Name = name;
                    return asset;
                }
                return null;
            }
            // Unity loads the real asset of any type it imports; here only types with a public
            // parameterless constructor get a blank instance, and others log an error and give
            // null.
            if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
            {
                Debug.LogError("Resources.Load: no placeholder can be made for " + type.Name + " '" + path + "'");
                return null;
            }
            Object placeholder = (Object)Activator.CreateInstance(type);
            placeholder.m_Name = name;
            return placeholder;
        }

        private static string FindTextFile(string path)
        {
            string full = Path.Combine(Host.ResourcesFolder ?? ".", path);
            string dir = Path.GetDirectoryName(full);
            string name = Path.GetFileName(full);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            // Unity treats only known text extensions such as .txt, .json and .bytes as
            // TextAssets; here any extension but .layout counts, and among several files of one
            // name the first in ordinal order is taken.
            string[] files = Directory.GetFiles(dir, name + ".*");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string f in files)
            {
                if (Path.GetFileNameWithoutExtension(f) == name && !f.EndsWith(".layout", StringComparison.Ordinal))
                {
                    return f;
                }
            }
            return null;
        }
    }
}
