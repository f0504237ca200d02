using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace PelvaVio
{
    /// <summary>
    /// Downloads the server list (the address VersionHelper read from the data folder) when it
    /// starts; isDone is set when the download is over, with the text and bytes (empty when it
    /// failed or no address is set). A failed download shows the message box without buttons
    /// (NoNetWork): without the list there is no server to log in to.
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
                    {
                        Debug.LogWarning("server list not loaded: " + req.error);
                        UIMessageBox.ShowMessage("無法連接伺服器，請檢查網路後重新啟動！", UIMessageBox.EMessageBoxType.NoNetWork);
                    }
                }
            }
            isDone = true;
        }
    }
}
