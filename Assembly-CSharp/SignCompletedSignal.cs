using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload when the sign page is done.
/// </summary>
public class SignCompletedSignal : Signal {}
