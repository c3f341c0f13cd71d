using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the new AR state, to change the room's AR setting.
/// </summary>
public class RequestChangeARStateSignal : Signal<bool> {}
