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
        public static NetMode Mode { get; private set; }
        public static INetControl Control { get; private set; }

        public static void Init(NetMode mode, NetPathDelegate path)
        {
            if (Control != null)
            {
                Control.Close();
            }
            Mode = mode;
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
            if (Control == null)
            {
                throw new InvalidOperationException("NetManager.Init was not called");
            }
            var buffer = new RequestBuf();
            foreach (var request in requests)
            {
                buffer.Add(request);
            }
            return Control.SendRequests(buffer);
        }
    }
}
