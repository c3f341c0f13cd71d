/*
 * Counts down the ad-viewing wait one second at a time from a number of seconds. It updates the
 * offline lobby page while the Lobby is active and saves the remaining seconds under
 * ViewADCountDownSurplusTime.
 */
#region

using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UniRx;
using Flappy.UI;
using Talberex.NetWork;

#endregion

namespace Talberex.Controller.Handler
{
    internal class ViewADCountDownHandler : HandlerBase
    {
        public ViewADCountDownHandler() { }

        private IDisposable dispose;

        public override void Execute(object data)
        {
             Debug.Log("ViewADCountDownHandler:");
            RecordTime(TimeSpan.FromSeconds((int)data));
        }
        public void RecordTime(TimeSpan time)
        {
            // Any running countdown is disposed first, so calling RecordTime again restarts from
            // the new time.
            if (dispose != null) dispose.Dispose();
            if(SceneManager.GetActiveScene().name == "Lobby")
            {
                FlappyUIPage.CallPageMethod<UIOfflineLobbyInteraction>("ViewADCountDown", time);
            }
            // Both lambdas capture time, so each tick's decrement is seen by the next filter
            // check. For example, with 2 seconds the ticks save 1 and 0, and the third tick
            // disposes the subscription and clears dispose.
            dispose = Observable.Repeat(Observable.Timer(TimeSpan.FromSeconds(1))
                .Where(_ =>
                {
                    var end = time.TotalSeconds <= 0;
                    if (end)
                    {
                        dispose.Dispose();
                        dispose = null;
                    }
                    return !end;
                })).Subscribe(_ =>
                {
                    time -= TimeSpan.FromSeconds(1);
                    PlayerPrefs.SetInt("ViewADCountDownSurplusTime", (int)time.TotalSeconds);
                    if (SceneManager.GetActiveScene().name == "Lobby")
                    {
                        FlappyUIPage.CallPageMethod<UIOfflineLobbyInteraction>("ViewADCountDown", time);
                    }
                });
        }
    }
}
