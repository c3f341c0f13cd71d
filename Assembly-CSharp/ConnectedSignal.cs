/*
 * A StrangeIoC signal with no parameters, so its listeners receive no arguments when it is
 * dispatched.
 */
using strange.extensions.signal.impl;

public class ConnectedSignal : Signal {}
