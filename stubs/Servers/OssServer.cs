// Stands in for an Aliyun OSS endpoint: buckets as folders on this machine, served over HTTP on 127.0.0.1, each request's V1 signature checked.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Servers
{
    /// <summary>
    /// Path-style requests (/bucket/key): PUT (Content-MD5 checked when sent), GET, HEAD and DELETE of an
    /// object, GET /bucket/ to list (prefix, delimiter, marker, max-keys) and POST /bucket/?delete. A request
    /// is signed in its query (OSSAccessKeyId, Expires, Signature) or its Authorization header; a bad or
    /// expired signature gets 403, a missing object 404. Buckets are made when first written. Image
    /// processing (x-oss-process) is not done: the stored bytes are served.
    /// </summary>
    public class OssServer
    {
        public const int DefaultPort = 7102;

        /// <summary>
        /// OSS signs many more sub-resources than these, such as lifecycle, cors, append, position,
        /// tagging and the other response-* overrides. A URL signed with one of those in its
        /// resource fails the comparison here, and only the content-type and cache-control
        /// overrides are applied to the response.
        /// </summary>
        static readonly HashSet<string> SubResources = new HashSet<string>
        {
            "acl", "delete", "uploads", "uploadId", "partNumber", "security-token", "x-oss-process",
            "response-content-type", "response-cache-control",
        };

        readonly string root, keyId, keySecret;
        readonly ConcurrentDictionary<string, string> contentTypes = new ConcurrentDictionary<string, string>();
        HttpListener listener;

        public OssServer(string root, string keyId, string keySecret)
        {
            this.root = root; this.keyId = keyId; this.keySecret = keySecret;
        }

        public int Port { get; private set; }

        public void Start(int port)
        {
            Directory.CreateDirectory(root);
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Port = port;
            Console.WriteLine("oss stand-in on 127.0.0.1:" + port + ", buckets in " + root);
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
            HttpListenerRequest req = c.Request;
            HttpListenerResponse resp = c.Response;
            string requestId = Guid.NewGuid().ToString("N").Substring(0, 24).ToUpperInvariant();
            resp.Headers["x-oss-request-id"] = requestId;
            try
            {
                string raw = req.RawUrl ?? "/";
                int q = raw.IndexOf('?');
                string path = q < 0 ? raw : raw.Substring(0, q);
                var ps = new Dictionary<string, string>();
                if (q >= 0)
                    foreach (string part in raw.Substring(q + 1).Split('&', StringSplitOptions.RemoveEmptyEntries))
                    {
                        int eq = part.IndexOf('=');
                        ps[Uri.UnescapeDataString(eq < 0 ? part : part.Substring(0, eq))] = eq < 0 ? null : Uri.UnescapeDataString(part.Substring(eq + 1).Replace('+', ' '));
                    }
                int slash = path.IndexOf('/', 1);
                string bucket = Uri.UnescapeDataString(slash < 0 ? path.Substring(1) : path.Substring(1, slash - 1));
                string key = slash < 0 ? "" : Uri.UnescapeDataString(path.Substring(slash + 1));
                byte[] body;
                using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }

                if (!Regex.IsMatch(bucket, "^[a-z0-9][a-z0-9-]{1,61}[a-z0-9]$") || key.Split('/').Contains(".."))
                    { Error(resp, 400, "InvalidArgument", "bad bucket or key", requestId); return; }
                string problem = CheckSignature(req, bucket, key, ps);
                // A header-signed request whose Date is more than 15 minutes off gets AccessDenied
                // here, where OSS answers RequestTimeTooSkewed. A query-signed URL past its
                // Expires gets AccessDenied in both.
                if (problem != null) { Error(resp, 403, problem == "expired" ? "AccessDenied" : "SignatureDoesNotMatch", problem, requestId); return; }

                string dir = Path.Combine(root, bucket);
                string file = Path.Combine(dir, Uri.EscapeDataString(key));
                string method = req.HttpMethod;
                // Routing covers only these cases. A POST to a key, which OSS uses for appends and
                // to start or finish multipart uploads, falls through to the 405 below.
                if (key.Length == 0 && method == "GET") List(resp, bucket, dir, ps);
                else if (key.Length == 0 && method == "POST" && ps.ContainsKey("delete")) DeleteMany(req, resp, dir, body);
                else if (key.Length == 0) Error(resp, 405, "MethodNotAllowed", "not supported on a bucket", requestId);
                else if (method == "PUT")
                {
                    // Every PUT stores its own body. A part upload carrying partNumber and
                    // uploadId simply overwrites the object, and a PUT with x-oss-copy-source
                    // stores the request body instead of copying the source object as OSS does.
                    string md5 = Convert.ToBase64String(MD5.HashData(body));
                    string sent = req.Headers["Content-MD5"];
                    if (sent != null && sent != md5) { Error(resp, 400, "InvalidDigest", "Content-MD5 does not match the body", requestId); return; }
                    Directory.CreateDirectory(dir);
                    File.WriteAllBytes(file, body);
                    // The content type is kept only in memory, so after a restart objects are
                    // served as application/octet-stream. x-oss-meta-* headers are not kept at
                    // all, whereas OSS stores both as object metadata and returns them on GET and
                    // HEAD.
                    contentTypes[file] = req.ContentType ?? "application/octet-stream";
                    resp.Headers["ETag"] = "\"" + ETag(body) + "\"";
                    Send(resp, 200, null, null);
                }
                else if (method == "GET" || method == "HEAD")
                {
                    if (!File.Exists(file)) { Error(resp, 404, "NoSuchKey", "The specified key does not exist.", requestId); return; }
                    // Range headers are ignored: the whole object is always sent with 200, where
                    // OSS answers a satisfiable Range with 206 and only those bytes.
                    byte[] data = File.ReadAllBytes(file);
                    resp.Headers["ETag"] = "\"" + ETag(data) + "\"";
                    resp.Headers["Content-MD5"] = Convert.ToBase64String(MD5.HashData(data));
                    resp.Headers["Last-Modified"] = File.GetLastWriteTimeUtc(file).ToString("r");
                    if (ps.TryGetValue("response-cache-control", out string cc)) resp.Headers["Cache-Control"] = cc;
                    string type = ps.TryGetValue("response-content-type", out string rt) ? rt : contentTypes.TryGetValue(file, out string t) ? t : "application/octet-stream";
                    if (method == "HEAD") { resp.ContentType = type; resp.ContentLength64 = data.Length; resp.StatusCode = 200; resp.Close(); }
                    else Send(resp, 200, type, data);
                }
                else if (method == "DELETE")
                {
                    if (File.Exists(file)) File.Delete(file);
                    Send(resp, 204, null, null);
                }
                else Error(resp, 405, "MethodNotAllowed", method + " is not supported", requestId);
            }
            catch (Exception e)
            {
                try { Error(resp, 500, "InternalError", e.Message, requestId); } catch (Exception) { }
            }
        }

        /// <summary>Null when the V1 signature (query or header) is good; else what is wrong.</summary>
        string CheckSignature(HttpListenerRequest req, string bucket, string key, Dictionary<string, string> ps)
        {
            string id, given, time;
            string auth = req.Headers["Authorization"];
            if (auth != null && auth.StartsWith("OSS "))
            {
                int colon = auth.LastIndexOf(':');
                id = auth.Substring(4, colon - 4);
                given = auth.Substring(colon + 1);
                time = req.Headers["Date"] ?? "";
                DateTime date;
                if (!DateTime.TryParse(time, out date) || Math.Abs((DateTime.UtcNow - date.ToUniversalTime()).TotalMinutes) > 15) return "expired";
            }
            else
            {
                // A request signed neither way is refused whatever the bucket is, whereas OSS
                // serves anonymous reads from a public-read bucket.
                if (!ps.TryGetValue("OSSAccessKeyId", out id) || !ps.TryGetValue("Signature", out given) || !ps.TryGetValue("Expires", out time)) return "unsigned";
                long expires;
                if (!long.TryParse(time, out expires) || expires < DateTimeOffset.UtcNow.ToUnixTimeSeconds()) return "expired";
            }
            if (id != keyId) return "unknown access key";
            var sb = new StringBuilder();
            sb.Append(req.HttpMethod).Append('\n').Append(req.Headers["Content-MD5"] ?? "").Append('\n').Append(req.Headers["Content-Type"] ?? "").Append('\n').Append(time).Append('\n');
            foreach (string h in req.Headers.AllKeys.Where(h => h.StartsWith("x-oss-", StringComparison.OrdinalIgnoreCase)).OrderBy(h => h.ToLowerInvariant(), StringComparer.Ordinal))
                sb.Append(h.ToLowerInvariant()).Append(':').Append(req.Headers[h]).Append('\n');
            sb.Append('/').Append(bucket).Append('/').Append(key);
            string[] subs = ps.Where(p => SubResources.Contains(p.Key)).OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Value == null ? p.Key : p.Key + "=" + p.Value).ToArray();
            if (subs.Length > 0) sb.Append('?').Append(string.Join("&", subs));
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(keySecret)))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()))) == given ? null : "signature does not match";
        }

        void List(HttpListenerResponse resp, string bucket, string dir, Dictionary<string, string> ps)
        {
            string prefix = ps.GetValueOrDefault("prefix") ?? "", marker = ps.GetValueOrDefault("marker") ?? "", delimiter = ps.GetValueOrDefault("delimiter");
            int max = int.TryParse(ps.GetValueOrDefault("max-keys"), out int m) ? Math.Clamp(m, 1, 1000) : 100;
            IEnumerable<string> keys = Directory.Exists(dir) ? Directory.GetFiles(dir).Select(f => Uri.UnescapeDataString(Path.GetFileName(f))) : new string[0];
            var x = new XElement("ListBucketResult", new XElement("Name", bucket), new XElement("Prefix", prefix), new XElement("Marker", marker),
                new XElement("MaxKeys", max), new XElement("Delimiter", delimiter ?? ""));
            var prefixes = new HashSet<string>();
            string last = null;
            bool truncated = false;
            int count = 0;
            foreach (string k in keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal) && string.CompareOrdinal(k, marker) > 0).OrderBy(k => k, StringComparer.Ordinal))
            {
                int d = string.IsNullOrEmpty(delimiter) ? -1 : k.IndexOf(delimiter, prefix.Length, StringComparison.Ordinal);
                string common = d < 0 ? null : k.Substring(0, d + delimiter.Length);
                if (common != null && prefixes.Contains(common)) continue;
                if (count == max) { truncated = true; break; }
                count++;
                last = k;
                if (common != null) { prefixes.Add(common); continue; }
                var fi = new FileInfo(Path.Combine(dir, Uri.EscapeDataString(k)));
                x.Add(new XElement("Contents", new XElement("Key", k), new XElement("LastModified", fi.LastWriteTimeUtc.ToString("yyyy-MM-ddTHH:mm:ss.fffZ")),
                    new XElement("ETag", "\"" + ETag(File.ReadAllBytes(fi.FullName)) + "\""), new XElement("Type", "Normal"), new XElement("Size", fi.Length),
                    new XElement("StorageClass", "Standard")));
            }
            foreach (string p in prefixes.OrderBy(p => p, StringComparer.Ordinal)) x.Add(new XElement("CommonPrefixes", new XElement("Prefix", p)));
            x.Add(new XElement("IsTruncated", truncated ? "true" : "false"));
            if (truncated) x.Add(new XElement("NextMarker", last));
            Send(resp, 200, "application/xml", Encoding.UTF8.GetBytes(new XDocument(new XDeclaration("1.0", "UTF-8", null), x).Declaration + x.ToString()));
        }

        /// <summary>The &lt;Delete&gt; document is taken from wherever it stands in the body (the game sends it as the whole body).</summary>
        void DeleteMany(HttpListenerRequest req, HttpListenerResponse resp, string dir, byte[] body)
        {
            string md5 = req.Headers["Content-MD5"];
            // OSS requires Content-MD5 on a multi-object delete and refuses the request without
            // it; here the digest is checked only when the header is sent.
            if (md5 != null && md5 != Convert.ToBase64String(MD5.HashData(body))) { Error(resp, 400, "InvalidDigest", "Content-MD5 does not match the body", null); return; }
            string text = Encoding.UTF8.GetString(body);
            int start = text.IndexOf("<Delete>", StringComparison.Ordinal), end = text.IndexOf("</Delete>", StringComparison.Ordinal);
            if (start < 0 || end < start) { Error(resp, 400, "MalformedXML", "no Delete document in the body", null); return; }
            XElement doc = XElement.Parse(text.Substring(start, end - start + "</Delete>".Length));
            bool quiet = (string)doc.Element("Quiet") == "true";
            var result = new XElement("DeleteResult");
            foreach (XElement o in doc.Elements("Object"))
            {
                string key = (string)o.Element("Key") ?? "";
                if (key.Length == 0 || key.Split('/').Contains("..")) continue;
                string file = Path.Combine(dir, Uri.EscapeDataString(key));
                if (File.Exists(file)) File.Delete(file);
                if (!quiet) result.Add(new XElement("Deleted", new XElement("Key", key)));
            }
            Send(resp, 200, "application/xml", Encoding.UTF8.GetBytes(result.ToString()));
        }

        static string ETag(byte[] data) => Convert.ToHexString(MD5.HashData(data));

        static void Error(HttpListenerResponse resp, int status, string code, string message, string requestId)
        {
            var x = new XElement("Error", new XElement("Code", code), new XElement("Message", message), new XElement("RequestId", requestId ?? ""), new XElement("HostId", "127.0.0.1"));
            Send(resp, status, "application/xml", Encoding.UTF8.GetBytes(x.ToString()));
        }

        static void Send(HttpListenerResponse resp, int status, string type, byte[] data)
        {
            resp.StatusCode = status;
            if (type != null) resp.ContentType = type;
            if (data != null) { resp.ContentLength64 = data.Length; resp.OutputStream.Write(data, 0, data.Length); }
            resp.Close();
        }
    }
}
