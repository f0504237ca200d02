using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// Hands settings to the native side of the platform SDK. On Android the game's activity gets the OSS keys
    /// and endpoint, which its own uploads (PlatformSDK.UpLoadFileBucket) then use; elsewhere there is no
    /// native side and nothing is handed over.
    /// </summary>
    public static class CommonUseSDK
    {
        public static void InitAliYunByData(string accessKeyId, string accessKeySecret, string endPoint, string securityToken)
        {
            if (Application.platform != RuntimePlatform.Android)
                return;
            using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                unity.GetStatic<AndroidJavaObject>("currentActivity").Call("InitAliYunByData", accessKeyId, accessKeySecret, endPoint, securityToken);
            }
        }
    }
}
