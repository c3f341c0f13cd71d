/*
 * Handles the server's create-room reply according to its status code. Status 0 fills RoomModel
 * with the room id, the four user slots and the fish list. It then either starts fishing directly
 * for a quick game or opens the room page. Statuses 1 to 5 show a tips page, and status 1 also
 * closes UIRoom. Status 6 only logs, and any other value does nothing. The loading page is closed
 * after every status.
 */
using Flappy.Framework.Tools;
using Talberex.Controller.Handler;
using strange.extensions.injector.api;
using PBMessage;
using Flappy;
using Flappy.UI;
using Talberex.Controller;

namespace Talberex.Controller.Handler
{
	class Do20206Handler : HandlerBase
	{
		[Inject]
		public RoomModel RoomModel { get; set; }

		[Inject]
		public StartFishingSignal StartFishingSignal { get; set; }

		public override void Execute (object data)
		{
			UnityEngine.Debug.Log("CreateRoomResult");
			var param = data as EVT;
			var result = param.param_20206;
			switch (result.status)
			{
				case 0:	
					
					UnityEngine.Debug.Log("创建成功");
					
					HandleStaus0(result);
					break;
				case 1:
					UnityEngine.Debug.Log("珍珠不足");
					
					FlappyUIPage.ShowPage<UITipsKey>("tips1025");
					FlappyUIPage.ClosePage<UIRoom>();
				
					break;
				case 2:
				
					UnityEngine.Debug.Log("你已在其它房间中");
					
					FlappyUIPage.ShowPage<UITipsKey>("tips1026");
					break;
				case 3:
				
					UnityEngine.Debug.Log("创建房间过于频繁");
					
					FlappyUIPage.ShowPage<UITipsKey>("tips1035");
					break;
				case 4:
				
					UnityEngine.Debug.Log("服务器房间已满");
				
					FlappyUIPage.ShowPage<UITipsKey>("tips1019");
					break;
				case 5:
				
					UnityEngine.Debug.Log("服务器维护中");
				
					FlappyUIPage.ShowPage<UITipsKey>("tips1020");
					break;
				case 6:
				
					UnityEngine.Debug.Log("局数不符合规定");
					break;
				default:
					break;
			}
			FlappyUIPage.ClosePage<UILoading>();
		}
		
		private void HandleStaus0(EVT.evt_20206 param){
			RoomModel.RoomID = param.roomid;

			// Each slot is passed to CopyInfoTools.UpdateInfo together with its message entry and
			// is replaced by what that call returns.
			RoomModel.Users.U1 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20206_UInfo>(RoomModel.Users.U1 , param.user.u1);
			RoomModel.Users.U2 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20206_UInfo>(RoomModel.Users.U2, param.user.u2);
			RoomModel.Users.U3 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20206_UInfo>(RoomModel.Users.U3, param.user.u3);
			RoomModel.Users.U4 = CopyInfoTools.UpdateInfo<UInfo, EVT.evt_20206_UInfo>(RoomModel.Users.U4, param.user.u4);
			
		
			// U1 becomes the app-wide player info, which other handlers charge bullets and wealth
			// against.
			AppPlayerData.uinfo = RoomModel.Users.U1;
				
			
			RoomModel.InitFishs(param.fish.ToFishInfo());
			// The initial bullet count is written to the static GameConfig and stays there until a
			// later reply overwrites it.
			GameConfig.initBullet = param.initBullet;
			
			if(RoomModel.QuickGameFlag)
			{
				StartFishingSignal.Dispatch();
			}
			else
			{
				FlappyUIPage.ShowPage<UIRoom>();
				FlappyUIPage.CallPageMethod<UIRoom>("CreateMyRoom",RoomModel.Users);
				FlappyUIPage.CallPageMethod<UIRoom>("JoinRoom", RoomModel.Users, param.roomid, RoomModel.count, RoomModel.isAR);
			}
		}
	}
}
