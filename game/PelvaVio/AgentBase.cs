/*
 * Declares every request the game makes of the platform as a virtual method with a do-nothing or
 * neutral default, so callers can invoke any of them on any platform. A platform agent overrides
 * the ones its SDK handles and can call base to fall back, as the Android agent does when no
 * activity is present.
 */
using System.IO;
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// The platform agent PlatformSDK talks to. This base is the one used where no platform SDK is present:
    /// requests do nothing, queries answer "none" (0, false, empty), permissions count as granted and the
    /// phone log goes to the console. Platform agents override what their SDK does.
    /// </summary>
    public class AgentBase : MonoBehaviour
    {
        /// <summary>
        /// Because an agent is a MonoBehaviour, it is added to a GameObject as a component rather
        /// than built with new.
        /// </summary>
        public virtual void Init() { }
        public virtual void Login() { }
        public virtual void Logout() { }
        public virtual void IsShowQrCodeScan() { }
        public virtual void ScanBusiness() { }
        /// <summary>
        /// The neutral answers are false, 0 and empty strings, so a caller sees the platform as not
        /// logged in and not initialised.
        /// </summary>
        public virtual bool IsHasLogin() { return false; }
        public virtual bool IsSDKInit() { return false; }
        public virtual int GetLoginCount() { return 0; }
        public virtual void Exit() { }
        public virtual void SyncUserInfo(string RoleId, string RoleName, string Lv, int ZoneId, string ZoneName, string PartyName, string Balance, string Vip, string RoleCreateTime) { }
        public virtual void SyncUserInfo2(string ZoneIdStr, string UnionId, string ProfessionId, string ProfessionName, string Sex, string Fight, string UnionTitleId, string UnionTitleName, string FriendList) { }
        public virtual void SubmitUserInfo_LOGIN() { }
        public virtual void SubmitUserInfo_CREATE_ROLE() { }
        public virtual void SubmistUserInfo_ROLE_LEVEL_CHANGE() { }
        public virtual void SubmitUserInfo_ROLE_EXIT() { }
        public virtual void Pay(string orderid, int amount, string name, string id, string describe, string jsonparam, string callbackUrl) { }
        public virtual void LogEvent(string name, string param, int sdktype) { }
        public virtual void LogEventOnlyName(string eventName, int sdktype) { }
        public virtual void PushLocalNotificationEveryDayTime(int id, string appName, string title, string content, int nHour, int nMinute) { }
        public virtual void ClearLocalNotification() { }
        public virtual void OpenLaohuWebView(string url) { }
        public virtual void OpenSolvalorWebView(string url) { }
        public virtual void OpenAliService(string url) { }
        public virtual string GetPacketName() { return string.Empty; }

        /// <summary>The folder photos are saved into (made if missing).</summary>
        public virtual string MakePhotoDir()
        {
            // Path.Combine joins with the platform's separator; on Android, for example, the
            // result is persistentDataPath followed by "/Photos".
            string dir = Path.Combine(Application.persistentDataPath, "Photos");
            // CreateDirectory does nothing if the folder already exists, so repeated calls return
            // the same path without error.
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// This is the one request with a visible fallback: the text goes to the Unity console
        /// instead of a phone log.
        /// </summary>
        public virtual void LogPhone(string log) { Debug.Log(log); }
        public virtual void UnityInitFinished() { }
        public virtual void RegisterBattery() { }
        public virtual void UploadFile(string key, string filePath) { }
        public virtual void UpLoadFileBucket(string bucket, string key, string filePath) { }
        public virtual void SetAccountId(string accountId) { }
        public virtual void DebugMemory(bool isDebug) { }
        public virtual int GetCPUFreq() { return 0; }
        public virtual float GetRAM() { return 0; }
        public virtual bool IsNotificationEnabled() { return false; }
        public virtual string GetMonitorBatteryState() { return string.Empty; }
        public virtual void OpenUserCenter() { }
        public virtual void OpenUserQuestion() { }
        /// <summary>
        /// Returning true lets callers go ahead as if every required permission were granted.
        /// </summary>
        public virtual bool CheckMustPermissions(PermissionsState permissionsState) { return true; }
        /// <summary>
        /// Optional values are taken from the type the caller uses. The Android override repeats
        /// the same empty-string defaults, so both give the same call.
        /// </summary>
        public virtual void SharePicturesToFacebook(string picturePath, string shareQuote = "", string shareTag = "") { }
        public virtual void ShareURLToFacebook(string shareContentURL, string shareQuote = "", string shareTag = "") { }
    }
}
