using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the advert result (0 nothing, 1 success, 2 failure) in online play.
/// </summary>
public class ADStateChangeSignal : Signal<int> {}
