// Stands in for the game's web server (version file, server list, content patches, the profiler's path file) and, beside them, the QR-code service (QrCodeService): HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Servers
{
    /// <summary>
    /// GET /path answers the file root/path (404 when there is none; no path may leave the folder; a query
    /// is ignored). The default folder is the web folder beside this file in the repository: version.txt (the
    /// lowest app version served, the content number and the patch files with their sizes), serverlist.txt
    /// (a Lua chunk that returns the game servers), patch/ (the files version.txt lists) and pathData.json (the
    /// scenes and routes ProfilerAutoMove walks). POST /pc/qrcode.* is the QR-code service's (QrCodeService).
    /// </summary>
    public class WebServer
    {
        public const int DefaultPort = 8480;

        readonly string root;
        HttpListener listener;

        public WebServer(string root) { this.root = Path.GetFullPath(root); }

        /// <summary>stubs/Servers/web, found from the working folder or the program's folder upward.</summary>
        public static string DefaultRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "stubs", "Servers", "web");
                    if (Directory.Exists(p)) return p;
                    if (d.Name == "Servers" && Directory.Exists(Path.Combine(d.FullName, "web"))) return Path.Combine(d.FullName, "web");
                }
            return Path.Combine(Directory.GetCurrentDirectory(), "web");
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("web server on 127.0.0.1:" + port + ", files in " + root);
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
            HttpListenerResponse resp = c.Response;
            try
            {
                string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(c.Request.Url.AbsolutePath).TrimStart('/')));
                if (QrCodeService.Handles(c.Request.Url.AbsolutePath) && c.Request.HttpMethod == "POST")
                {
                    string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    byte[] data = Encoding.UTF8.GetBytes(QrCodeService.Answer(c.Request.Url.AbsolutePath, body).ToJsonString());
                    resp.ContentType = "application/json; charset=utf-8";
                    resp.ContentLength64 = data.Length;
                    resp.OutputStream.Write(data, 0, data.Length);
                }
                else if (c.Request.HttpMethod != "GET" && c.Request.HttpMethod != "HEAD") resp.StatusCode = 405;
                else if (!file.StartsWith(root + Path.DirectorySeparatorChar) || !File.Exists(file)) resp.StatusCode = 404;
                else
                {
                    byte[] data = File.ReadAllBytes(file);
                    resp.ContentType = Path.GetExtension(file) == ".txt" ? "text/plain; charset=utf-8" : "application/octet-stream";
                    resp.ContentLength64 = data.Length;
                    if (c.Request.HttpMethod == "GET") resp.OutputStream.Write(data, 0, data.Length);
                }
                Console.WriteLine("web: " + c.Request.HttpMethod + " " + c.Request.Url.PathAndQuery + " " + resp.StatusCode);
            }
            catch (Exception)
            {
                resp.StatusCode = 500;
            }
            resp.Close();
        }
    }
}
