using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Engine.Net
{
    /// <summary>
    /// The requests sent together through INetControl.SendRequests.
    /// </summary>
    public class RequestBuf
    {
        private readonly List<INetRequest> _requests = new List<INetRequest>();

        public List<INetRequest> Requests { get { return _requests; } }

        public void Add(INetRequest request)
        {
            _requests.Add(request);
        }

        /// <summary>
        /// {"ssid", "session", "requests": [{"rid", "data"}, ...]}; the answer holds one reply per
        /// request, in the same order.
        /// </summary>
        public string ToPacket(string ssid, string session)
        {
            var list = new JArray();
            foreach (var request in _requests)
            {
                var data = request.GetRequestPacketProtocol();
                list.Add(new JObject { { "rid", request.GetRequestId() }, { "data", data == null ? null : JToken.Parse(data.ToString()) } });
            }
            return new JObject { { "ssid", ssid }, { "session", session }, { "requests", list } }.ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
