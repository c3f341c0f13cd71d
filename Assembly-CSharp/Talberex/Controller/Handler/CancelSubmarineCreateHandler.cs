/*
 * Only raises the CancelCreate flag on SubmarineModel; nothing here clears it again.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;

namespace Talberex.Controller.Handler
{
    internal class CancelSubmarineCreateHandler : HandlerBase
    {
        [Inject]
        public SubmarineModel SubmarineModel { get; set; }

		public override void Execute (object data)
		{
            SubmarineModel.CancelCreate = true;
        }
    }
}
