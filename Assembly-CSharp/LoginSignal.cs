using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the chosen login type (guest, WeChat, FaceBook) to log in.
/// </summary>
public class LoginSignal : Signal<LoginType> {}
