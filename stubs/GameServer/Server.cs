// Stand-in for the game server: a small HTTP server on 127.0.0.1 (port from the host's setting)
// that answers the alliance requests from its own small alliance list. A POST carries
// {"ssid", "session", "requests": [{"rid", "data"}]}; the answer is [{"rid", "status", "result"}].
//   452 alliance list: type 1 the recommended (joinable) alliances, type 2 a search by name part
//       (spaces left out), least ability ("limit") and joinable only ("full"); one page ("page", from 1) of PageSize.
//   465 ranking by ability (type 1) or point (type 2): {"list", "self": [rank, row]} for the
//       asking player (ssid); status 1 when that player is in no alliance.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    public class Alliance
    {
        public int Id;
        public string Name;
        public long Ability;
        public int Point;
        public int Member;
        public int Max;

        public JObject ToRow()
        {
            return new JObject { { "id", Id }, { "name", Name }, { "ability", Ability }, { "point", Point }, { "member", Member }, { "max", Max } };
        }
    }

    public class Server : IDisposable
    {
        static readonly string[] Words = { "Dawn", "Iron", "Storm", "Jade", "Ember" };

        readonly HttpListener _listener = new HttpListener();

        public readonly List<Alliance> Alliances = new List<Alliance>();
        /// <summary>Player (ssid) to the id of the alliance that player is in.</summary>
        public readonly Dictionary<string, int> Members = new Dictionary<string, int>();
        public readonly int Port;
        public readonly int PageSize;

        /// <summary>25 alliances, "Iron Guard 1" to "Dawn Guard 25", every third one full; player "p1" in alliance 3.</summary>
        public Server(int port, int pageSize)
        {
            Port = port;
            PageSize = pageSize;
            for (int i = 1; i <= 25; i++)
            {
                Alliances.Add(new Alliance { Id = i, Name = Words[i % 5] + " Guard " + i, Ability = 1000 * ((i * 7) % 25 + 1), Point = (i * 13) % 50, Member = i % 3 == 0 ? 30 : 10 + i % 7, Max = 30 });
            }
            Members["p1"] = 3;
        }

        public string Url
        {
            get { return "http://127.0.0.1:" + Port + "/"; }
        }

        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public Server Start()
        {
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(Loop);
            return this;
        }

        async Task Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    body = reader.ReadToEnd();
                }
                var packet = JObject.Parse(body);
                var answer = new JArray(((JArray)packet["requests"]).Select(r => Answer((string)packet["ssid"], (int)r["rid"], (JObject)r["data"])));
                var bytes = System.Text.Encoding.UTF8.GetBytes(answer.ToString());
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        JObject Answer(string ssid, int rid, JObject data)
        {
            JToken result;
            var status = 0;
            lock (Alliances)
            {
                switch (rid)
                {
                    case 452: result = List(data); break;
                    case 465: result = Rank(ssid, (int)data["type"], out status); break;
                    default: result = null; status = -1; break;
                }
            }
            return new JObject { { "rid", rid }, { "status", status }, { "result", result } };
        }

        JArray List(JObject data)
        {
            IEnumerable<Alliance> list = Alliances;
            if ((int)data["type"] == 1)
            {
                list = list.Where(a => a.Member < a.Max).OrderByDescending(a => a.Point);
            }
            else
            {
                var name = (string)data["name"];
                list = list.Where(a => string.IsNullOrEmpty(name) || a.Name.Replace(" ", "").IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Where(a => a.Ability >= (long)data["limit"] && (!(bool)data["full"] || a.Member < a.Max));
            }
            return new JArray(list.Skip(((int)data["page"] - 1) * PageSize).Take(PageSize).Select(a => a.ToRow()));
        }

        JObject Rank(string ssid, int type, out int status)
        {
            var ranked = Alliances.OrderByDescending(a => type == 1 ? a.Ability : a.Point).ThenBy(a => a.Id).ToList();
            int id;
            var self = ssid != null && Members.TryGetValue(ssid, out id) ? ranked.FindIndex(a => a.Id == id) : -1;
            status = self < 0 ? 1 : 0;
            return status != 0 ? null : new JObject { { "list", new JArray(ranked.Select(a => a.ToRow())) }, { "self", new JArray(self + 1, ranked[self].ToRow()) } };
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
