using strange.extensions.signal.impl;

/// <summary>
/// Dispatched with the pay item id and the payment channel, to start a purchase.
/// </summary>
public class RequestBuySignal : Signal<int, PayType> {}
