using strange.extensions.signal.impl;

/// <summary>
/// Dispatched to fetch the game records; the flag asks to show the record page at once.
/// </summary>
public class RequestUIRecordDataSignal : Signal<bool> {}
