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
    /// The shared host of that name, made when there is none (or it was destroyed); without a
    /// name, a new host of the caller's own. Every host is kept across scene loads: services made
    /// in the first scene (the socket's connect and heartbeat loops, stats) and static hosts of
    /// commands and handlers run their coroutines on them in every later scene, whichever flag
    /// they pass.
    /// </summary>
    public static MonoTools GetMono(bool dontDestroy, string name = null)
    {
        MonoTools mono = null;
        if (name == null || !s_monos.TryGetValue(name, out mono) || mono == null)
        {
            mono = new GameObject(name ?? "MonoTools").AddComponent<MonoTools>();
            DontDestroyOnLoad(mono.gameObject);
            if (name != null)
            {
                s_monos[name] = mono;
            }
        }
        return mono;
    }
}
