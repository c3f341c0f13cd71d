// Stand-in for StrangeIoC: a context with an injection binder.
using strange.extensions.injector.api;
using strange.extensions.injector.impl;

namespace strange.extensions.context.impl
{
    /// <summary>A context that owns an injection binder and injects the views that register.</summary>
    public class CrossContext : Context
    {
        private ICrossContextInjectionBinder binder;

        public CrossContext(object view) : base(view)
        {
        }

        public override ICrossContextInjectionBinder injectionBinder
        {
            get { return binder; }
        }

        protected override void addCoreComponents()
        {
            base.addCoreComponents();
            binder = new InjectionBinder();
        }

        /// <summary>A view registering with the context gets its [Inject] properties filled.</summary>
        public override void AddView(object view)
        {
            injectionBinder.injector.Inject(view);
        }
    }
}
