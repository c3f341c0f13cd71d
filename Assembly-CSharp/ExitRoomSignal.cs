using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload, to leave the current room.
/// </summary>
public class ExitRoomSignal : Signal {}
