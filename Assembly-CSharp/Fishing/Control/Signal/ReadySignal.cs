namespace Fishing.Control.Signal
{
    /// <summary>
    /// Dispatched with no payload, to tell the server the player is ready for the next round.
    /// </summary>
    public class ReadySignal : strange.extensions.signal.impl.Signal {}
}
