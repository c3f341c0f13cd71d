// Stand-in for StrangeIoC: the context with a signal command binder.
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.impl;

namespace strange.extensions.context.impl
{
    /// <summary>
    /// A cross context with a command binder: signals bound in it run their commands, and Launch
    /// runs the commands bound to <see cref="ContextEvent.START"/>. The context view itself is
    /// injected after the bindings, before Launch.
    /// </summary>
    public class MVCSContext : CrossContext
    {
        public MVCSContext(object view) : base(view)
        {
        }

        public SignalCommandBinder commandBinder { get; private set; }

        protected override void addCoreComponents()
        {
            base.addCoreComponents();
            commandBinder = new SignalCommandBinder((InjectionBinder)injectionBinder);
        }

        protected override void postBindings()
        {
            base.postBindings();
            if (contextView != null)
            {
                AddView(contextView);
            }
        }

        public override void Launch()
        {
            base.Launch();
            commandBinder.ReactTo(ContextEvent.START);
        }
    }
}
