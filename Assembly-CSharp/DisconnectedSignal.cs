using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the disconnect reason when the game server connection is lost.
/// </summary>
public class DisconnectedSignal : Signal<int> {}
