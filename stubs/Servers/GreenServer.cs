// Stands in for the Aliyun Green content-moderation service (image scan): HTTP on 127.0.0.1, each call's ROA signature checked.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

namespace Servers
{
    /// <summary>
    /// POST /green/image/scan answers each task's verdicts at once; /green/image/asyncscan answers a task id;
    /// /green/image/results answers code 280 (still under review) on a task's first poll and its verdicts
    /// from the second on. Every picture passes each scene asked for. A call whose signature or Content-MD5
    /// does not check out gets code 403.
    /// </summary>
    public class GreenServer
    {
        public const int DefaultPort = 7103;

        readonly string keyId, keySecret;
        readonly ConcurrentDictionary<string, (string url, string dataId, string[] scenes, int polls)> tasks = new ConcurrentDictionary<string, (string, string, string[], int)>();
        HttpListener listener;

        public GreenServer(string keyId, string keySecret) { this.keyId = keyId; this.keySecret = keySecret; }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("green stand-in on 127.0.0.1:" + port);
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext c;
                    try { c = await listener.GetContextAsync(); } catch (Exception) { return; }
                    _ = Task.Run(() => Serve(c));
                }
            });
        }

        public void Stop() => listener?.Stop();

        void Serve(HttpListenerContext c)
        {
            string requestId = Guid.NewGuid().ToString().ToUpperInvariant();
            JsonObject answer;
            try
            {
                byte[] body;
                using (var ms = new MemoryStream()) { c.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                string path = c.Request.Url.AbsolutePath;
                if (!Signed(c.Request, body)) answer = Answer(403, "signature does not match", requestId, null);
                else if (path == "/green/image/scan" || path == "/green/image/asyncscan")
                {
                    JsonNode doc = JsonNode.Parse(body);
                    string[] scenes = doc["scenes"]?.AsArray().Select(s => (string)s).ToArray() ?? new string[0];
                    var data = new JsonArray();
                    foreach (JsonNode t in doc["tasks"]?.AsArray() ?? new JsonArray())
                    {
                        string taskId = "img" + Guid.NewGuid().ToString("N");
                        var task = (url: (string)t["url"], dataId: (string)t["dataId"], scenes, polls: 0);
                        if (path.EndsWith("asyncscan"))
                        {
                            tasks[taskId] = task;
                            data.Add(new JsonObject { ["code"] = 200, ["msg"] = "OK", ["dataId"] = task.dataId, ["taskId"] = taskId, ["url"] = task.url });
                        }
                        else data.Add(Verdict(taskId, task));
                    }
                    answer = Answer(200, "OK", requestId, data);
                }
                else if (path == "/green/image/results")
                {
                    var data = new JsonArray();
                    bool pending = false;
                    foreach (JsonNode id in JsonNode.Parse(body).AsArray())
                    {
                        string taskId = (string)id;
                        if (!tasks.TryGetValue(taskId, out var task)) { data.Add(new JsonObject { ["code"] = 404, ["msg"] = "task not found", ["taskId"] = taskId }); continue; }
                        tasks[taskId] = (task.url, task.dataId, task.scenes, task.polls + 1);
                        if (task.polls == 0) { pending = true; data.Add(new JsonObject { ["code"] = 280, ["msg"] = "PROCESSING", ["taskId"] = taskId }); }
                        else data.Add(Verdict(taskId, task));
                    }
                    answer = pending ? Answer(280, "PROCESSING", requestId, data) : Answer(200, "OK", requestId, data);
                }
                else answer = Answer(404, "no such action", requestId, null);
            }
            catch (Exception e) { answer = Answer(400, e.Message, requestId, null); }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToJsonString());
            c.Response.StatusCode = 200;
            c.Response.ContentType = "application/json;charset=utf-8";
            c.Response.ContentLength64 = bytes.Length;
            c.Response.OutputStream.Write(bytes, 0, bytes.Length);
            c.Response.Close();
        }

        static JsonObject Answer(int code, string msg, string requestId, JsonArray data)
        {
            var o = new JsonObject { ["code"] = code, ["msg"] = msg, ["requestId"] = requestId };
            if (data != null) o["data"] = data;
            return o;
        }

        static JsonObject Verdict(string taskId, (string url, string dataId, string[] scenes, int polls) task)
        {
            var results = new JsonArray();
            foreach (string scene in task.scenes) results.Add(new JsonObject { ["scene"] = scene, ["label"] = "normal", ["suggestion"] = "pass", ["rate"] = 99.9 });
            return new JsonObject { ["code"] = 200, ["msg"] = "OK", ["dataId"] = task.dataId, ["taskId"] = taskId, ["url"] = task.url, ["results"] = results };
        }

        /// <summary>"acs id:sig" over POST, Accept, Content-MD5, Content-Type, Date, the x-acs headers and path?query.</summary>
        bool Signed(HttpListenerRequest req, byte[] body)
        {
            string auth = req.Headers["Authorization"];
            string md5 = req.Headers["Content-MD5"];
            if (auth == null || !auth.StartsWith("acs " + keyId + ":") || md5 != Convert.ToBase64String(MD5.HashData(body))) return false;
            var sb = new StringBuilder();
            sb.Append(req.HttpMethod).Append('\n').Append(req.Headers["Accept"]).Append('\n').Append(md5).Append('\n')
                .Append(req.ContentType).Append('\n').Append(req.Headers["Date"]).Append('\n');
            foreach (string h in req.Headers.AllKeys.Where(h => h.StartsWith("x-acs-", StringComparison.OrdinalIgnoreCase)).OrderBy(h => h.ToLowerInvariant(), StringComparer.Ordinal))
                sb.Append(h.ToLowerInvariant()).Append(':').Append(req.Headers[h]).Append('\n');
            sb.Append(req.Url.AbsolutePath);
            var query = req.QueryString.AllKeys.Where(k => k != null).OrderBy(k => k, StringComparer.Ordinal).Select(k => k + "=" + req.QueryString[k]).ToArray();
            if (query.Length > 0) sb.Append('?').Append(string.Join("&", query));
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(keySecret)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()))) == auth.Substring(auth.IndexOf(':') + 1);
        }
    }
}
