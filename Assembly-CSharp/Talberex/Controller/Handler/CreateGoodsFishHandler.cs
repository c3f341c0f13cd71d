/*
 * Only opens the UIAwardCome page; the data argument is ignored.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using Flappy;
using Flappy.UI;

namespace Talberex.Controller.Handler
{
	class CreateGoodsFishHandler : HandlerBase
	{
		public override void Execute (object data)
		{
			FlappyUIPage.ShowPage<UIAwardCome>();
		}
	}
}
