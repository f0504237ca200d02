// Stands in for the Aliyun Green content-moderation service (image scan): HTTP on 127.0.0.1, each call's ROA signature checked.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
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
    /// from the second on. Each task's picture is fetched from its URL when the task comes in: one that can't
    /// be fetched gets code 480 (download failed); one whose bytes equal a file in the blocked folder is
    /// blocked in each scene asked for, any other passes. A call whose signature or Content-MD5 does not check
    /// out gets code 403.
    /// </summary>
    public class GreenServer
    {
        public const int DefaultPort = 7103;

        static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        readonly string keyId, keySecret, blockedRoot;
        readonly ConcurrentDictionary<string, (JsonObject verdict, int polls)> tasks = new ConcurrentDictionary<string, (JsonObject, int)>();
        HttpListener listener;

        public GreenServer(string keyId, string keySecret, string blockedRoot) { this.keyId = keyId; this.keySecret = keySecret; this.blockedRoot = blockedRoot; }

        /// <summary>stubs/Servers/blocked, found from the working folder or the program's folder upward.</summary>
        public static string DefaultBlockedRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "stubs", "Servers", "blocked");
                    if (Directory.Exists(p)) return p;
                    if (d.Name == "Servers" && Directory.Exists(Path.Combine(d.FullName, "blocked"))) return Path.Combine(d.FullName, "blocked");
                }
            return Path.Combine(Directory.GetCurrentDirectory(), "blocked");
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("green stand-in on 127.0.0.1:" + port + ", blocked pictures in " + blockedRoot);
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
                        string taskId = "img" + Guid.NewGuid().ToString("N"), url = (string)t["url"], dataId = (string)t["dataId"];
                        JsonObject verdict = Verdict(taskId, url, dataId, scenes);
                        if (path.EndsWith("asyncscan"))
                        {
                            tasks[taskId] = (verdict, 0);
                            data.Add(new JsonObject { ["code"] = 200, ["msg"] = "OK", ["dataId"] = dataId, ["taskId"] = taskId, ["url"] = url });
                        }
                        else data.Add(verdict);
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
                        tasks[taskId] = (task.verdict, task.polls + 1);
                        if (task.polls == 0) { pending = true; data.Add(new JsonObject { ["code"] = 280, ["msg"] = "PROCESSING", ["taskId"] = taskId }); }
                        else data.Add(task.verdict.DeepClone());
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

        /// <summary>
        /// The task's answer: code 480 when the picture can't be fetched; else each scene's result, "block" under the
        /// scene's own label when the picture's bytes equal a file of the blocked folder, "pass" labelled normal otherwise.
        /// </summary>
        JsonObject Verdict(string taskId, string url, string dataId, string[] scenes)
        {
            var task = new JsonObject { ["code"] = 200, ["msg"] = "OK", ["dataId"] = dataId, ["taskId"] = taskId, ["url"] = url };
            byte[] picture;
            try
            {
                using (HttpResponseMessage resp = http.GetAsync(url).GetAwaiter().GetResult())
                {
                    resp.EnsureSuccessStatusCode();
                    picture = resp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                }
            }
            catch (Exception e)
            {
                task["code"] = 480;
                task["msg"] = "DOWNLOAD_FAILED: " + e.Message;
                return task;
            }
            bool blocked = Directory.Exists(blockedRoot) && Directory.EnumerateFiles(blockedRoot).Any(f => File.ReadAllBytes(f).AsSpan().SequenceEqual(picture));
            var results = new JsonArray();
            // The rate is always 99.9 and the suggestion is only block or pass. The Green service
            // computes the rate, can also suggest review, and uses labels such as sexy or porn
            // that need not match the scene's name.
            foreach (string scene in scenes)
                results.Add(new JsonObject { ["scene"] = scene, ["label"] = blocked ? scene : "normal", ["suggestion"] = blocked ? "block" : "pass", ["rate"] = 99.9 });
            task["results"] = results;
            return task;
        }

        /// <summary>"acs id:sig" over POST, Accept, Content-MD5, Content-Type, Date, the x-acs headers and path?query.</summary>
        bool Signed(HttpListenerRequest req, byte[] body)
        {
            string auth = req.Headers["Authorization"];
            string md5 = req.Headers["Content-MD5"];
            // The Date header goes into the string to sign, but its age is never checked, and
            // x-acs-signature-nonce is not checked for reuse. Alibaba Cloud's API refuses a reused
            // nonce and a request time too far from its own clock, so a replayed or stale request
            // that is refused there passes here.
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
