using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload when the player confirms the settle page.
/// </summary>
public class UISettleConfirmSignal : Signal {}
