/// <summary>
/// Interstitial adverts. The result of a shown advert comes later through ADStateChangeSignal
/// (logged in) or OfflinePlayADResultSignal (offline).
/// </summary>
public interface IADService
{
    /// <summary>
    /// Starts the advert network; the lobby calls it on every start.
    /// </summary>
    void Initialize();

    /// <summary>
    /// Shows an advert. False when none can be shown now.
    /// </summary>
    bool ShowInterstitialAd();
}
