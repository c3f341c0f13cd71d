using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the new rotation, to tell the server the player's view rotation.
/// </summary>
public class RotationChangeSignal : Signal<int> {}
