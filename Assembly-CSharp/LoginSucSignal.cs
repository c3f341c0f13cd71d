using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with no payload once the login has succeeded.
/// </summary>
public class LoginSucSignal : Signal {}
