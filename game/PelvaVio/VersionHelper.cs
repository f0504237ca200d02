using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// The version check at start. The data folder's "version.txt" holds this build's version
    /// ("app="), its content number ("res="), the content server ("server=", whose "version.txt"
    /// says the lowest app version it serves) and the server list ("serverlist="). The app must be
    /// updated when the server asks for a newer one than this build.
    /// </summary>
    public class VersionHelper
    {
        static VersionHelper instance;
        public static VersionHelper Instance { get { return instance ?? (instance = new VersionHelper()); } }

        string appVersion = "0";
        string serverListUrl;
        Task<string> remote;

        /// <summary>The address of the server list (empty when none is set).</summary>
        internal string ServerListUrl { get { return serverListUrl; } }

        public void LoadVersionTxt()
        {
            string file = Path.Combine(Application.contentPath, "version.txt");
            if (!File.Exists(file))
                return;
            string server = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (eq <= 0 || line.StartsWith("#"))
                    continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (key == "app") appVersion = value;
                else if (key == "server") server = value.EndsWith("/") ? value : value + "/";
                else if (key == "serverlist") serverListUrl = value;
            }
            if (!string.IsNullOrEmpty(server))
                remote = Fetch(server + "version.txt");
        }

        static async Task<string> Fetch(string url)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                    return await client.GetStringAsync(url).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Debug.LogWarning("version check failed: " + e.Message);
                return null;
            }
        }

        /// <summary>True when the content server asks for a newer app than this build (waits for its answer).</summary>
        public bool IsNeedUpdateApp
        {
            get
            {
                if (remote == null || !remote.Wait(TimeSpan.FromSeconds(5)) || remote.Result == null)
                    return false;
                foreach (string raw in remote.Result.Split('\n'))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("app="))
                        return MUEngine.MURoot.ContentVersion.Older(appVersion, line.Substring(4).Trim());
                }
                return false;
            }
        }

        /// <summary>Drops the check's state once the start is over.</summary>
        public void Dispose()
        {
            remote = null;
            instance = null;
        }
    }
}
