using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with whether the offline game shows its environment (the opposite of the AR state).
/// </summary>
public class SwitchEnvSignal : Signal<bool> {}
