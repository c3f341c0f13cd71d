// Stand-in for websocket-sharp's MessageEventArgs: the bytes of one received message.
using System;

namespace WebSocketSharp
{
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(byte[] rawData)
        {
            RawData = rawData;
        }

        public byte[] RawData { get; }
    }
}
