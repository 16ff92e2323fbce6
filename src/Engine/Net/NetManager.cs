using System;
using System.Collections;

namespace Engine.Net
{
    /// <summary>
    /// Sends requests through the INetControl of the mode set by Init; Send is a coroutine that ends
    /// when every request has its reply.
    /// </summary>
    public static class NetManager
    {
        public static INetControl Control { get; private set; }

        public static void Init(NetMode mode, NetPathDelegate path)
        {
            if (Control != null)
            {
                Control.Close();
            }
            switch (mode)
            {
                case NetMode.Version2:
                    throw new NotSupportedException("NetMode.Version2 (websocket)");
                default:
                    Control = new HttpNetControl(path);
                    break;
            }
        }

        public static IEnumerator Send(params INetRequest[] requests)
        {
            var buffer = new RequestBuf();
            foreach (var request in requests)
            {
                buffer.Add(request);
            }
            return Control.SendRequests(buffer);
        }
    }
}
