using System;
using System.Collections;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Engine.Net
{
    /// <summary>
    /// NetMode.Version1: one HTTP POST of the request buffer to the path that NetPathDelegate gives.
    /// Each request gets its reply, null when none came, or the raw text when it was not JSON.
    /// </summary>
    public class HttpNetControl : INetControl
    {
        private const int FRAME_MS = 15;

        private readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private readonly NetPathDelegate _path;
        private string _ssid;
        private string _session;
        private bool _connect;

        public HttpNetControl(NetPathDelegate path)
        {
            _path = path;
        }

        public IEnumerator SendRequests(RequestBuf buffer)
        {
            var task = Post(buffer.ToPacket(_ssid, _session));
            // Waits a frame's time at most per frame, so the loop keeps its pace while the reply comes.
            while (!((IAsyncResult)task).AsyncWaitHandle.WaitOne(FRAME_MS))
            {
                yield return null;
            }
            _connect = task.Status == TaskStatus.RanToCompletion;
            var text = _connect ? task.Result : null;
            Json reply = null;
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    reply = Json.Parse(text);
                }
                catch (JsonException)
                {
                    reply = Json.Parse((object)text);
                }
            }
            for (int i = 0; i < buffer.Requests.Count; i++)
            {
                buffer.Requests[i].SetResultData(reply == null || !reply.IsArray ? reply : reply[i]);
            }
        }

        private async Task<string> Post(string packet)
        {
            var response = await _client.PostAsync(_path(), new StringContent(packet, Encoding.UTF8, "application/json"));
            return await response.Content.ReadAsStringAsync();
        }

        public void LoginSuccess(string ssid, string session)
        {
            _ssid = ssid;
            _session = session;
        }

        public void Close()
        {
            _client.Dispose();
            _connect = false;
        }

        public bool IsReadyToSend()
        {
            return !string.IsNullOrEmpty(_session);
        }

        public bool IsConnect()
        {
            return _connect;
        }
    }
}
