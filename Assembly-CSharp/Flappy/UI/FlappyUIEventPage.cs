using Talberex.Net.Handler;
using UnityEngine;

namespace Flappy.UI
{
    /// <summary>
    /// A page that passes its UI events by name to the handlers in Talberex.Controller.Handler
    /// (event "X" runs XHandler), the same way FlappyEventView does.
    /// </summary>
    public abstract class FlappyUIEventPage : FlappyUIPage
    {
        /// <summary>
        /// Shared by all event pages; handlers are created once per name and reused.
        /// </summary>
        protected static HandlerFactory<IHandler> uiPageHandlerFactory = new HandlerFactory<IHandler>("Talberex.Controller.Handler", "Assembly-CSharp");

        #region Contructor
        public FlappyUIEventPage(UIType type, UIMode mode, UICollider collider) : base(type, mode, collider)
        {
        }
        #endregion

        #region Function
        protected void Handle(string evt, object args = null)
        {
            var handler = uiPageHandlerFactory.Create(evt);
            if (handler == null)
            {
                Debug.Log(evt + ":is not exist.");
                return;
            }
            handler.Execute(args);
            // Handlers are cached and reused, so state kept between calls has to be cleared in Reset.
            handler.Reset();
        }
        #endregion
    }
}
