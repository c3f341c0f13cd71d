using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Host object for coroutines of code that is not a MonoBehaviour (pages, commands, models).
/// </summary>
public class MonoTools : MonoBehaviour
{
    /// <summary>
    /// The shared hosts, by name.
    /// </summary>
    private static Dictionary<string, MonoTools> s_monos = new Dictionary<string, MonoTools>();

    /// <summary>
    /// The shared host of that name, made when there is none (or it went with its scene);
    /// without a name, a new host of the caller's own. With dontDestroy the host is kept across
    /// scene loads.
    /// </summary>
    public static MonoTools GetMono(bool dontDestroy, string name = null)
    {
        MonoTools mono = null;
        if (name == null || !s_monos.TryGetValue(name, out mono) || mono == null)
        {
            mono = new GameObject(name ?? "MonoTools").AddComponent<MonoTools>();
            if (name != null)
            {
                s_monos[name] = mono;
            }
        }
        if (dontDestroy)
        {
            DontDestroyOnLoad(mono.gameObject);
        }
        return mono;
    }
}
