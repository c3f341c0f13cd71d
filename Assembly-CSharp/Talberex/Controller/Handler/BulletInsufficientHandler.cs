/*
 * Opens the UIBuyWeb page, but only while Unity reports that no level is being loaded.
 */
using Talberex.Controller.Handler;
using UnityEngine;
using Flappy.UI;
using Flappy;

namespace Talberex.Controller.Handler
{
    class BulletInsufficientHandler : HandlerBase
    {
		public override void Execute (object data)
		{
			if(!Application.isLoadingLevel)
			{
				FlappyUIPage.ShowPage<UIBuyWeb>();
			}
		}
    }
}
