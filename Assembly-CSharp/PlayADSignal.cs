using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload, to play an advert.
/// </summary>
public class PlayADSignal : Signal {}
