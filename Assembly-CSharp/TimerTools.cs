using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Calls actions after a delay in game time; removes itself from its object when none is left.
/// </summary>
public class TimerTools : MonoBehaviour
{
    private class Timer
    {
        public float timeLeft;
        public Action callback;
    }

    private List<Timer> _timers = new List<Timer>();

    /// <summary>
    /// Calls callback once, seconds from now.
    /// </summary>
    public void AddCallback(float seconds, Action callback)
    {
        _timers.Add(new Timer { timeLeft = seconds, callback = callback });
    }

    void Update()
    {
        foreach (Timer timer in _timers.ToArray())
        {
            timer.timeLeft -= Time.deltaTime;
            if (timer.timeLeft <= 0)
            {
                _timers.Remove(timer);
                timer.callback();
            }
        }
        if (_timers.Count == 0)
        {
            Destroy(this);
        }
    }
}
