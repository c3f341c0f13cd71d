using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the room, bullet and fish ids when a bullet hits a fish.
/// </summary>
public class FishBeHitSignal : Signal<FishBeHitSignalArgs> {}
