// Stand-in for StrangeIoC: the MonoBehaviour that holds the context.
using strange.extensions.context.api;
using UnityEngine;

namespace strange.extensions.context.impl
{
    /// <summary>
    /// Root of a context. When it is destroyed and its context is the first context, the first
    /// context is cleared so the next context made becomes first.
    /// </summary>
    public class ContextView : MonoBehaviour
    {
        public IContext context { get; set; }

        protected virtual void OnDestroy()
        {
            if (context != null && Context.firstContext == context)
            {
                Context.firstContext = null;
            }
        }
    }
}
