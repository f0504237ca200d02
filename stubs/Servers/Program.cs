// Loopback stand-in for the game's servers: each part listens on 127.0.0.1 and is started from here.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // "--name value" pairs; each part reads its own.
            Dictionary<string, string> opts = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (!args[i].StartsWith("--"))
                {
                    Console.Error.WriteLine("usage: Servers [--game-port N] [--oss-port N] [--oss-root DIR] [--green-port N] [--image-port N] [--image-root DIR] [--web-port N] [--web-root DIR] [--aliyun-id ID] [--aliyun-secret S] ...");
                    return 2;
                }
                opts[args[i].Substring(2)] = args[i + 1];
            }

            string port;
            GameServer game = new GameServer();
            game.Start(opts.TryGetValue("game-port", out port) ? int.Parse(port) : GameServer.DefaultPort);
            // The Aliyun stand-ins check signatures made with this key pair.
            string id, secret, ossRoot;
            if (!opts.TryGetValue("aliyun-id", out id)) id = "standin-id";
            if (!opts.TryGetValue("aliyun-secret", out secret)) secret = "standin-secret";
            if (!opts.TryGetValue("oss-root", out ossRoot)) ossRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "oss-standin");
            OssServer oss = new OssServer(ossRoot, id, secret);
            oss.Start(opts.TryGetValue("oss-port", out port) ? int.Parse(port) : OssServer.DefaultPort);
            string blocked;
            GreenServer green = new GreenServer(id, secret, opts.TryGetValue("green-blocked", out blocked) ? blocked : GreenServer.DefaultBlockedRoot());
            green.Start(opts.TryGetValue("green-port", out port) ? int.Parse(port) : GreenServer.DefaultPort);
            string imageRoot;
            ImageServer images = new ImageServer(opts.TryGetValue("image-root", out imageRoot) ? imageRoot : ImageServer.DefaultRoot());
            images.Start(opts.TryGetValue("image-port", out port) ? int.Parse(port) : ImageServer.DefaultPort);
            string webRoot;
            WebServer web = new WebServer(opts.TryGetValue("web-root", out webRoot) ? webRoot : WebServer.DefaultRoot());
            web.Start(opts.TryGetValue("web-port", out port) ? int.Parse(port) : WebServer.DefaultPort);

            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            game.Stop();
            oss.Stop();
            green.Stop();
            images.Stop();
            web.Stop();
            return 0;
        }
    }
}
