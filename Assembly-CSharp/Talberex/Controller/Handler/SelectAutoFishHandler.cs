using Talberex.Controller.Handler;
using strange.extensions.injector.api;

namespace Talberex.Controller.Handler
{
	/// <summary>
	/// Adds the fish config that was ticked on the auto fishing page to the auto fire targets, or
	/// takes the one that was cleared off them.
	/// </summary>
	class SelectAutoFishHandler : HandlerBase
	{
        [Inject]
        public ActorModel ActorModel { get; set; }

		public override void Execute (object data)
		{
			SelectAutoFishArgs args = (SelectAutoFishArgs)data;
            ActorModel.GetActor<FireModeActor>().UpdateAutoFishing(args.IsSelect, args.FishConfigID);
        }
	}
}
