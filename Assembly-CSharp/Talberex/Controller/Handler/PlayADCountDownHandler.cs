/*
 * Runs a countdown for the ad button, one tick per second, from a whole number of seconds. It
 * shows the countdown on the offline lobby page and saves the remaining seconds to PlayerPrefs on
 * each tick.
 */
#region

using System;
using UniRx;
using UnityEngine;
using UnityEngine.SceneManagement;
using Talberex.NetWork;
using Flappy.Framework.Tools;
using Flappy.UI;

#endregion

namespace Talberex.Controller.Handler
{
    internal class PlayADCountDownHandler : HandlerBase
    {
        public PlayADCountDownHandler() { }

        private IDisposable dispose;
       
        public override void Execute(object data)
        {
             Debug.Log("PlayADCountDownHandler:");
            var time = (int) data;            
            // A new call disposes the previous subscription, so only one countdown runs per
            // handler instance.
            if (dispose != null) dispose.Dispose();
            var countdown = TimeSpan.FromSeconds(time);
            FlappyUIPage.CallPageMethod<UIOfflineLobbyInteraction>("ViewADCountDown", countdown);
            // dispose is assigned when Subscribe returns, before the first one-second tick, so the
            // Where filter can dispose it. For example, with 3 seconds the ticks save 2, 1 and 0,
            // and the fourth tick sees 0 and ends the countdown.
            dispose = Observable.Repeat(Observable.Timer(TimeSpan.FromSeconds(1)))
                .Where(_ =>
                {
                    var end = countdown.TotalSeconds <= 0;
                    if (end && dispose != null) dispose.Dispose();
                    return !end;
                }).Subscribe(_ =>
                {
                    countdown -= TimeSpan.FromSeconds(1);
                    PlayerPrefs.SetInt("ViewADCountDownTime", (int)countdown.TotalSeconds);
                    // Unlike the first display, the per-tick updates happen only in the Lobby.
                    if(SceneManager.GetActiveScene().name == "Lobby")
                    {
                        FlappyUIPage.CallPageMethod<UIOfflineLobbyInteraction>("ViewADCountDown", countdown);
                    }
                });

        }
    }
}
