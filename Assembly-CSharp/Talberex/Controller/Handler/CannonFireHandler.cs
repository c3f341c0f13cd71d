/*
 * Fires a cannon through whichever fire mode FireModeActor currently holds, passing data cast to
 * ICannon, so firing behaviour depends on the active mode.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;

namespace Talberex.Controller.Handler
{
    internal class CannonFireHandler : HandlerBase
    {
        [Inject]
        public ActorModel ActorModel { get; set; }

		public override void Execute (object data)
		{
            ICannon cannon = data as ICannon;
            var fireModeActor = this.ActorModel.GetActor<FireModeActor>();
            fireModeActor.currentFireMode.Fire(cannon);
		}
	}
}
