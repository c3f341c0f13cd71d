using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the room settings, to ask the server to create a room.
/// </summary>
public class CreateRoomSignal : Signal<CreateRoomArgs> {}
