using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the account and password the player typed, to log in with an account.
/// </summary>
public class AccountLoginSignal : Signal<AccountLoginSignalArgs> {}
