/*
 * Converts a world-space fire position, passed as a boxed Vector3, to screen coordinates with the
 * main camera and moves the aim point there.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using UnityEngine;
using Flappy;
using Flappy.UI;


namespace Talberex.Controller.Handler
{
	class OnFireTargetHandler : HandlerBase
	{
		public override void Execute (object data)
		{
            Vector3 firePosition = (Vector3)data;
            Vector3 firePoint = Camera.main.WorldToScreenPoint(firePosition);
            FlappyUIPage.CallPageMethod<UIAimPoint> ("SetFirePointPosition", firePoint);
        }
    }
}
