/*
 * Applies a rename. An empty or null name, which includes non-string data, restores the player
 * info's nickname from the model. Otherwise the model takes the new name. HasRename is set to 1 in
 * both cases.
 */
using Talberex.Controller.Handler;
using strange.extensions.injector.api;

namespace Talberex.Controller.Handler{
	class RequestRenameHandler : HandlerBase{

		[Inject] public SubmarineModel SubmarineModel { get; set; }
		[Inject] public RequestOfflineModeSignal RequestOfflineModeSignal{get;set;}
		
		public override void Execute (object data)
		{
            string name = data as string;
            if (string.IsNullOrEmpty(name))
            {
                AppPlayerData.uinfo.Nickname = SubmarineModel.Nickname.Value;
            }
            else
            {
                SubmarineModel.Nickname.Value = name;
            }
            SubmarineModel.HasRename = 1;
        }
	}
}
