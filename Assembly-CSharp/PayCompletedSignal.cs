using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload when a purchase has been confirmed.
/// </summary>
public class PayCompletedSignal : Signal {}
