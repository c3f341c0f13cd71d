using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload when the offline game scene is ready to start.
/// </summary>
public class OfflineGameStartSignal : Signal {}
