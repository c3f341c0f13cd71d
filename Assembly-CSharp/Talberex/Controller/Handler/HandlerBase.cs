/*
 * Base for event handlers. Each one gets its injected members from the first context's injector as
 * it is constructed. Reset does nothing here.
 */
using strange.extensions.context.impl;
using Talberex.Net.Handler;

namespace Talberex.Controller.Handler 
{
    internal abstract class HandlerBase : IHandler
    {      
        protected HandlerBase()
        {
            ((CrossContext)Context.firstContext).injectionBinder.injector.Inject(this);
        }

        public abstract void Execute(object data);
        public void Reset()
        {
        }
    }
}
