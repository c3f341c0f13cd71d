using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the new round count, to change the room's number of rounds.
/// </summary>
public class RequestChangeRoundCountSignal : Signal<int> {}
