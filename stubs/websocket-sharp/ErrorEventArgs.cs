// Stand-in for websocket-sharp's ErrorEventArgs: what went wrong on the connection.
using System;

namespace WebSocketSharp
{
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }
}
