// Stand-in for StrangeIoC: the base context (start-up order and the first context).
using strange.extensions.context.api;
using strange.extensions.injector.api;

namespace strange.extensions.context.impl
{
    /// <summary>
    /// Base of all contexts. The constructor starts the context at once (auto-start):
    /// addCoreComponents, mapBindings, postBindings, Launch.
    /// </summary>
    public abstract class Context : IContext
    {
        /// <summary>
        /// The first context made. A new context takes its place when the first one's view has
        /// been destroyed (the engine was reset), see <see cref="ContextView"/>.
        /// </summary>
        public static IContext firstContext;

        public object contextView { get; protected set; }

        protected Context(object view)
        {
            // UnityEngine.Object compares equal to null once destroyed.
            if (firstContext == null || (firstContext.GetContextView() is UnityEngine.Object old && old == null))
            {
                firstContext = this;
            }
            contextView = view;
            addCoreComponents();
            Start();
        }

        public abstract ICrossContextInjectionBinder injectionBinder { get; }

        /// <summary>Makes the bindings, then launches.</summary>
        protected virtual void Start()
        {
            mapBindings();
            postBindings();
            Launch();
        }

        public virtual void Launch()
        {
        }

        public object GetContextView()
        {
            return contextView;
        }

        public abstract void AddView(object view);

        protected virtual void addCoreComponents()
        {
        }

        /// <summary>The game's context makes its bindings here.</summary>
        protected virtual void mapBindings()
        {
        }

        protected virtual void postBindings()
        {
        }
    }
}
