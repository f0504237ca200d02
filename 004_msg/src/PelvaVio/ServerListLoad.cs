using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace PelvaVio
{
    /// <summary>
    /// Downloads the server list (the address VersionHelper read from the data folder) when it
    /// starts; isDone is set when the download is over, with the text and bytes (empty when it
    /// failed or no address is set).
    /// </summary>
    public class ServerListLoad : MonoBehaviour
    {
        public bool isDone { get; private set; }
        public string content { get; private set; }
        public byte[] bytes { get; private set; }

        IEnumerator Start()
        {
            string url = VersionHelper.Instance.ServerListUrl;
            if (!string.IsNullOrEmpty(url))
            {
                using (UnityWebRequest req = UnityWebRequest.Get(url))
                {
                    yield return req.SendWebRequest();
                    if (!req.isNetworkError && !req.isHttpError)
                    {
                        bytes = req.downloadHandler.data;
                        content = req.downloadHandler.text;
                    }
                    else
                        Debug.LogWarning("server list not loaded: " + req.error);
                }
            }
            isDone = true;
        }
    }
}
