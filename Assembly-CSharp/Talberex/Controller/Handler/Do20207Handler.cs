/*
 * Handles the server's room check after login. A non-zero room id means the player is still in a
 * room, so it reports the reconnect and rejoins that room. A zero id sends the player back to the
 * lobby. In the Lobby scene it closes the login-time pages. In the Game scene it clears the room
 * and loads Lobby.
 */
using System;
using Flappy.Framework.Tools;
using Talberex.Controller.Handler;
using PBMessage;
using UnityEngine.SceneManagement;
using Flappy;
using Flappy.UI;
using strange.extensions.injector.api;
using Talberex.Controller;
using Flappy.Platform;

namespace Talberex.Controller.Handler
{
	class Do20207Handler : HandlerBase
	{
        [Inject]
        public RequestLoadSceneSignal RequestLoadScene { get; set; }

		[Inject]
		public LobbyModel LobbyModel { get; set; }

		[Inject]
		public JoinRoomSignal JoinRoomSignal { get; set; }

		[Inject]
		public RoomModel RoomModel { get; set;}
		
		public override void Execute (object data)
		{
			UnityEngine.Debug.Log("CheckRoomHandler");
			var param = data as EVT;
			var param_20207 = param.param_20207;
			bool hasJoinRoom = param_20207.roomid != 0;
			if(hasJoinRoom)
			{
				FlappyUIPage.ShowPage<UITipsKey>("ReconnectSuc");
				RoomModel.RoomID = param_20207.roomid;
				JoinRoomSignal.Dispatch(param_20207.roomid);
			}
			else
			{
            	HandeLoginSuc();
			}
		}
		
		private void HandeLoginSuc(){
			if (SceneManager.GetActiveScene().name.Equals("Lobby"))
			{
				UISign uiSign = FlappyUIPage.GetPage<UISign>();
				if (uiSign != null){
					// The sign page is closed before ToLobby and isChange are applied to the
					// instance fetched above.
					FlappyUIPage.ClosePage<UISign> ();
					uiSign.ToLobby();
					uiSign.isChange = true;
				}
				FlappyUIPage.ClosePage<UILogin>();
				FlappyUIPage.ClosePage<UILoading>();
				FlappyUIPage.ClosePage<UIRoom>();
				FlappyUIPage.ClosePage<UIOfflineMode>();

				FlappyUIPage.ShowPage<UIUserInfo>();
				FlappyUIPage.ShowPage<UILobby>();
               

			}
			else if (SceneManager.GetActiveScene().name.Equals("Game"))
			{
				RoomModel.ClearRoomInfo();
				RequestLoadScene.Dispatch("Lobby");
			}
		}
	}
}
