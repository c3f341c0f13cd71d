using strange.extensions.signal.impl;

/// <summary>
/// Dispatched when the offline game ends; false when it ends as a loss.
/// </summary>
public class OfflineGameOverSignal : Signal<bool> {}
