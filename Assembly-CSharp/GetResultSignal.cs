using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the room id, to ask the server for the result of a round.
/// </summary>
public class GetResultSignal : Signal<int> {}
