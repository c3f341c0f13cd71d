/*
 * Execute has an empty body, so dispatching this handler has no effect.
 */
using Talberex.Controller.Handler;
using UniRx;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
    internal class OpenAwardHandler : HandlerBase
    {
        public override void Execute(object data)
        {
        }
    }
}
