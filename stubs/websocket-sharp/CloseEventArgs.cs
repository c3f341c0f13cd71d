// Stand-in for websocket-sharp's CloseEventArgs: the connection has ended.
using System;

namespace WebSocketSharp
{
    public class CloseEventArgs : EventArgs
    {
    }
}
