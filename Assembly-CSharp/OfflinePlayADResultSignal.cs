using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the advert result (0 nothing, 1 success, 2 failure) in offline play.
/// </summary>
public class OfflinePlayADResultSignal : Signal<int> {}
