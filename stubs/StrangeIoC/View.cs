// Stand-in for StrangeIoC: the view MonoBehaviour that registers with the first context.
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;

namespace strange.extensions.mediation.impl
{
    /// <summary>
    /// A MonoBehaviour that is injected by the first context in Start, so its [Inject] properties
    /// are set only after base.Start().
    /// </summary>
    public class View : MonoBehaviour
    {
        private bool registeredWithContext;

        protected virtual void Awake()
        {
        }

        protected virtual void Start()
        {
            if (registeredWithContext)
            {
                return;
            }
            if (Context.firstContext == null)
            {
                throw new InjectionException("View " + GetType().FullName + " found no context to register with");
            }
            Context.firstContext.AddView(this);
            registeredWithContext = true;
        }

        protected virtual void OnDestroy()
        {
        }
    }
}
