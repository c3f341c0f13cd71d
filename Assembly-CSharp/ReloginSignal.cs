using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload, to log in again after the session was lost.
/// </summary>
public class ReloginSignal : Signal {}
