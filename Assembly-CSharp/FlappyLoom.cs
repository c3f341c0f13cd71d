using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs work on the main thread: actions queued from any thread run in its next Update, and it
/// hosts coroutines of code that is not a MonoBehaviour. It is kept across scene loads.
/// </summary>
public class FlappyLoom : MonoBehaviour
{
    private static FlappyLoom s_current;

    /// <summary>
    /// Actions waiting for the main thread; locked, since other threads add to it.
    /// </summary>
    private static List<Action> s_queued = new List<Action>();

    private List<Action> _running = new List<Action>();

    /// <summary>
    /// The one FlappyLoom, made on first use (from the main thread).
    /// </summary>
    public static FlappyLoom Current
    {
        get
        {
            if (s_current == null)
            {
                GameObject go = new GameObject("FlappyLoom");
                DontDestroyOnLoad(go);
                s_current = go.AddComponent<FlappyLoom>();
            }
            return s_current;
        }
    }

    /// <summary>
    /// Queues the action to run on the main thread; safe from any thread.
    /// </summary>
    public static void QueueOnMainThread(Action action)
    {
        lock (s_queued)
        {
            s_queued.Add(action);
        }
    }

    void Update()
    {
        lock (s_queued)
        {
            _running.AddRange(s_queued);
            s_queued.Clear();
        }
        // Actions queued while these run wait for the next frame.
        for (int i = 0; i < _running.Count; i++)
        {
            try
            {
                _running[i]();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        _running.Clear();
    }
}
