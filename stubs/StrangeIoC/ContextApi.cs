// Stand-in for StrangeIoC: the context interface, the context keys and the context events.
using strange.extensions.injector.api;

namespace strange.extensions.context.api
{
    /// <summary>A context: it owns the bindings and registers (injects) views.</summary>
    public interface IContext
    {
        ICrossContextInjectionBinder injectionBinder { get; }
        object GetContextView();
        void AddView(object view);
    }

    /// <summary>Names of the bindings a context makes for itself.</summary>
    public enum ContextKeys
    {
        /// <summary>The GameObject of the context view.</summary>
        CONTEXT_VIEW
    }

    /// <summary>Triggers a context sends to its command binder.</summary>
    public enum ContextEvent
    {
        /// <summary>Sent once by Launch, after all bindings are made.</summary>
        START
    }
}
