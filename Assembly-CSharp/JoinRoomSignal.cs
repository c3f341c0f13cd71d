using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with a room id, to ask the server to join that room.
/// </summary>
public class JoinRoomSignal : Signal<int> {}
