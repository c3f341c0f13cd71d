using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload after login, to ask the server whether the player is in a room.
/// </summary>
public class CheckRoomSignal : Signal {}
