using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload, to ask the server to start the game in the room.
/// </summary>
public class StartFishingSignal : Signal {}
