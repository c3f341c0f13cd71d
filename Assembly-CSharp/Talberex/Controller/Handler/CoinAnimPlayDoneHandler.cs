/*
 * Handler whose Execute does nothing with the data it gets; its constructor is empty too.
 */
#region

using Talberex.NetWork;

#endregion

namespace Talberex.Controller.Handler
{
    class CoinAnimPlayDoneHandler : HandlerBase
    {
        public CoinAnimPlayDoneHandler()
        {
            
        }

        public override void Execute(object data)
        {
          
        }
    }
}
