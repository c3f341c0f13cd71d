/*
 * Declares injected models like the other hit handlers, but Execute has an empty body, so
 * dispatching to it changes nothing.
 */
namespace Talberex.Controller.Handler {
using UniRx;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;

using JetBrains.Annotations;
using UnityEngine;
using Flappy;
using Flappy.UI;

internal class NewFishBeHitHandler : HandlerBase
{
	[Inject]
	public ActorModel ActorModel { get; set; }

	[Inject]
	public SimulationServer SimulationServer { get; set; }

	[Inject]
	public OfflineGameConfig OfflineGameConfig { get; set; }

	[Inject]
	public AIUserModel AIUserModel { get; set; }

	[Inject]
	public RoomModel RoomModel{get;set;}

	public override void Execute(object data)
	{
	}
}
}
