using Ads;
using UnityEngine;

/// <summary>
/// Shows interstitial adverts through the advert network and reports how each one ended: 1 when
/// it was watched to the end, 2 when it failed. A player who was logged in when the advert started
/// gets the result through ADStateChangeSignal (the server gives the reward), anyone else through
/// OfflinePlayADResultSignal (a pearl is added locally).
/// </summary>
public class ADService : IADService
{
    [Inject]
    public ADStateChangeSignal ADStateChangeSignal { get; set; }

    [Inject]
    public OfflinePlayADResultSignal OfflinePlayADResultSignal { get; set; }

    public void Initialize()
    {
        InterstitialAds.Initialize();
    }

    public bool ShowInterstitialAd()
    {
        bool online = AppPlayerData.HasLogin;
        return InterstitialAds.Show(completed =>
        {
            int state = completed ? 1 : 2;
            Debug.Log("ADService: advert result " + state + (online ? " (online)" : " (offline)"));
            if (online)
            {
                ADStateChangeSignal.Dispatch(state);
            }
            else
            {
                OfflinePlayADResultSignal.Dispatch(state);
            }
        });
    }
}
