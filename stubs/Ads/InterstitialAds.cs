// Stand-in for the advert network SDK (interstitial, full-screen adverts): no advert is fetched or drawn;
// an advert "plays" for a few seconds of real time on the engine's frame loop and then closes.
// It completes unless the device has lost its network meanwhile (the network cannot deliver it then).
using System;
using System.Collections;
using UnityEngine;

namespace Ads
{
    public static class InterstitialAds
    {
        /// <summary>Seconds an advert stays on screen.</summary>
        public const float AdSeconds = 2f;

        private static bool s_Initialized;
        private static bool s_Showing;
        private static AdPlayer s_Player;

        static InterstitialAds()
        {
            Host.Resetting += () =>
            {
                s_Initialized = false;
                s_Showing = false;
                s_Player = null;
            };
        }

        /// <summary>Starts the network; a second call does nothing.</summary>
        public static void Initialize()
        {
            if (!s_Initialized)
            {
                s_Initialized = true;
                Debug.Log("Ads: initialized");
            }
        }

        /// <summary>Shows an advert. False when the network is not initialized or an advert is already on screen;
        /// otherwise onClosed gets, on the main thread once the advert closes, whether it was watched to the end.</summary>
        public static bool Show(Action<bool> onClosed)
        {
            if (!s_Initialized || s_Showing)
            {
                return false;
            }
            if (s_Player == null)
            {
                GameObject host = new GameObject("InterstitialAds");
                UnityEngine.Object.DontDestroyOnLoad(host);
                s_Player = host.AddComponent<AdPlayer>();
            }
            s_Showing = true;
            Debug.Log("Ads: showing an interstitial advert");
            s_Player.StartCoroutine(Play(onClosed));
            return true;
        }

        private static IEnumerator Play(Action<bool> onClosed)
        {
            yield return new WaitForSecondsRealtime(AdSeconds);
            bool completed = Application.internetReachability != NetworkReachability.NotReachable;
            s_Showing = false;
            Debug.Log(completed ? "Ads: advert watched to the end" : "Ads: advert failed (no network)");
            if (onClosed != null)
            {
                onClosed(completed);
            }
        }

        /// <summary>The hidden object whose coroutine plays the advert; it is kept across scene loads.</summary>
        public sealed class AdPlayer : MonoBehaviour
        {
        }
    }
}
