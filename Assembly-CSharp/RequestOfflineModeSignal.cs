using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload, to start an offline game against AI players.
/// </summary>
public class RequestOfflineModeSignal : Signal {}
