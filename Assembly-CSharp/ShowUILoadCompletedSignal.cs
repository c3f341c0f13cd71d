using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload when the load page has finished showing.
/// </summary>
public class ShowUILoadCompletedSignal : Signal {}
