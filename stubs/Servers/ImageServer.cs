// Stands in for the web server the game fetches pictures from (GameWebImage through WWWQueue): GET of files in a folder over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace Servers
{
    /// <summary>
    /// GET /path answers the file root/path (404 when there is none; no path may leave the folder), with its
    /// content type by extension. The default folder is the webimages folder beside this file in the repository.
    /// </summary>
    public class ImageServer
    {
        public const int DefaultPort = 7104;

        readonly string root;
        HttpListener listener;

        public ImageServer(string root) { this.root = Path.GetFullPath(root); }

        /// <summary>stubs/Servers/webimages, found from the working folder or the program's folder upward.</summary>
        public static string DefaultRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string p = Path.Combine(d.FullName, "stubs", "Servers", "webimages");
                    if (Directory.Exists(p)) return p;
                    if (d.Name == "Servers" && Directory.Exists(Path.Combine(d.FullName, "webimages"))) return Path.Combine(d.FullName, "webimages");
                }
            return Path.Combine(Directory.GetCurrentDirectory(), "webimages");
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("image stand-in on 127.0.0.1:" + port + ", files in " + root);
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
                bool inside = file.StartsWith(root + Path.DirectorySeparatorChar);
                if (c.Request.HttpMethod != "GET" && c.Request.HttpMethod != "HEAD") resp.StatusCode = 405;
                else if (!inside || !File.Exists(file)) resp.StatusCode = 404;
                else
                {
                    byte[] data = File.ReadAllBytes(file);
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    resp.ContentType = ext == ".png" ? "image/png" : ext == ".jpg" || ext == ".jpeg" ? "image/jpeg" : "application/octet-stream";
                    resp.ContentLength64 = data.Length;
                    resp.StatusCode = 200;
                    if (c.Request.HttpMethod == "GET") resp.OutputStream.Write(data, 0, data.Length);
                }
            }
            catch (Exception)
            {
                resp.StatusCode = 500;
            }
            resp.Close();
        }
    }
}
