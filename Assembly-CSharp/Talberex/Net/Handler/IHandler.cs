namespace Talberex.Net.Handler
{
    /// <summary>
    /// A handler created by HandlerFactory from an event name: it runs once per event with the
    /// event's data and is then reset for the next event.
    /// </summary>
    public interface IHandler
    {
        /// <summary>
        /// Handles one event; data is whatever the sender passed (an EVT, a boxed value, ...).
        /// </summary>
        void Execute(object data);

        /// <summary>
        /// Called after every Execute, since each handler instance is reused.
        /// </summary>
        void Reset();
    }
}
