/*
 * Bridges each request to a Java method of the same name on the current Android activity, and
 * falls back to AgentBase's default whenever no activity was found. Init must run first: it alone
 * fills mActivity, so until then, and on every non-Android platform, each override takes its base
 * branch. Void requests go through Java, which reports whether the call was made. Queries call the
 * typed Call<T> directly and return the Java result.
 */
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// The Android agent: each request goes by name, with its arguments, to the game's activity (the Java side
    /// of the platform SDK), which answers later through SDKCallbackUnity on "PlatformSDKListener". On any
    /// other platform there is no activity and AgentBase's answers stand.
    /// </summary>
    public class AgentAndorid : AgentBase
    {
        /// <summary>
        /// Stays null off Android or when the player has no current activity; every override tests
        /// it, so a null here routes all calls to AgentBase.
        /// </summary>
        private AndroidJavaObject mActivity;

        /// <summary>Calls the activity's method; false when there is no activity.</summary>
        private bool Java(string method, params object[] args)
        {
            // Returning false is what makes each caller run its base method. When an activity
            // exists the base is skipped entirely, even LogPhone's console output.
            if (mActivity == null)
                return false;
            // args is already an object[], so it passes through as the params array and the Java
            // method sees each argument separately. Their count and types must match a Java
            // method; for example, Pay sends seven values with amount as an int.
            mActivity.Call(method, args);
            return true;
        }

        public override void Init()
        {
            // Only on Android is there a UnityPlayer class to read currentActivity from; elsewhere
            // mActivity keeps its null and Init falls to the base.
            if (Application.platform == RuntimePlatform.Android)
            {
                // The using disposes only the class wrapper; the activity object read from it is
                // kept in mActivity and used by every later call.
                using (AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    mActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
                }
            }
            // The activity's Init is sent only after the lookup, so when no activity was found the
            // base Init runs instead, and it does nothing.
            if (!Java("Init"))
                base.Init();
        }

        public override void Login() { if (!Java("Login")) base.Login(); }
        public override void Logout() { if (!Java("Logout")) base.Logout(); }
        public override void IsShowQrCodeScan() { if (!Java("IsShowQrCodeScan")) base.IsShowQrCodeScan(); }
        public override void ScanBusiness() { if (!Java("ScanBusiness")) base.ScanBusiness(); }
        /// <summary>
        /// Queries bypass Java because they need the typed result. Call&lt;bool&gt; expects the
        /// Java method to return a boolean, and the same pairing holds for the int, float and
        /// string queries below.
        /// </summary>
        public override bool IsHasLogin() { return mActivity != null ? mActivity.Call<bool>("IsHasLogin") : base.IsHasLogin(); }
        public override bool IsSDKInit() { return mActivity != null ? mActivity.Call<bool>("IsSDKInit") : base.IsSDKInit(); }
        public override int GetLoginCount() { return mActivity != null ? mActivity.Call<int>("GetLoginCount") : base.GetLoginCount(); }
        public override void Exit() { if (!Java("Exit")) base.Exit(); }

        public override void SyncUserInfo(string RoleId, string RoleName, string Lv, int ZoneId, string ZoneName, string PartyName, string Balance, string Vip, string RoleCreateTime)
        {
            // ZoneId goes as an int and the rest as strings, in exactly this order; the Java
            // SyncUserInfo must take the same nine parameters.
            if (!Java("SyncUserInfo", RoleId, RoleName, Lv, ZoneId, ZoneName, PartyName, Balance, Vip, RoleCreateTime))
                base.SyncUserInfo(RoleId, RoleName, Lv, ZoneId, ZoneName, PartyName, Balance, Vip, RoleCreateTime);
        }

        public override void SyncUserInfo2(string ZoneIdStr, string UnionId, string ProfessionId, string ProfessionName, string Sex, string Fight, string UnionTitleId, string UnionTitleName, string FriendList)
        {
            if (!Java("SyncUserInfo2", ZoneIdStr, UnionId, ProfessionId, ProfessionName, Sex, Fight, UnionTitleId, UnionTitleName, FriendList))
                base.SyncUserInfo2(ZoneIdStr, UnionId, ProfessionId, ProfessionName, Sex, Fight, UnionTitleId, UnionTitleName, FriendList);
        }

        public override void SubmitUserInfo_LOGIN() { if (!Java("SubmitUserInfo_LOGIN")) base.SubmitUserInfo_LOGIN(); }
        public override void SubmitUserInfo_CREATE_ROLE() { if (!Java("SubmitUserInfo_CREATE_ROLE")) base.SubmitUserInfo_CREATE_ROLE(); }
        /// <summary>
        /// The string must equal the Java method's name letter for letter, so renaming the C#
        /// override does not change which Java method is called.
        /// </summary>
        public override void SubmistUserInfo_ROLE_LEVEL_CHANGE() { if (!Java("SubmistUserInfo_ROLE_LEVEL_CHANGE")) base.SubmistUserInfo_ROLE_LEVEL_CHANGE(); }
        public override void SubmitUserInfo_ROLE_EXIT() { if (!Java("SubmitUserInfo_ROLE_EXIT")) base.SubmitUserInfo_ROLE_EXIT(); }

        public override void Pay(string orderid, int amount, string name, string id, string describe, string jsonparam, string callbackUrl)
        {
            // Seven values go in this order, and orderid and callbackUrl reach Java unchanged,
            // with no check here.
            if (!Java("Pay", orderid, amount, name, id, describe, jsonparam, callbackUrl))
                base.Pay(orderid, amount, name, id, describe, jsonparam, callbackUrl);
        }

        public override void LogEvent(string name, string param, int sdktype) { if (!Java("LogEvent", name, param, sdktype)) base.LogEvent(name, param, sdktype); }
        public override void LogEventOnlyName(string eventName, int sdktype) { if (!Java("LogEventOnlyName", eventName, sdktype)) base.LogEventOnlyName(eventName, sdktype); }

        public override void PushLocalNotificationEveryDayTime(int id, string appName, string title, string content, int nHour, int nMinute)
        {
            // nHour and nMinute go to Java as given, with no range check here.
            if (!Java("PushLocalNotificationEveryDayTime", id, appName, title, content, nHour, nMinute))
                base.PushLocalNotificationEveryDayTime(id, appName, title, content, nHour, nMinute);
        }

        public override void ClearLocalNotification() { if (!Java("ClearLocalNotification")) base.ClearLocalNotification(); }
        public override void OpenLaohuWebView(string url) { if (!Java("OpenLaohuWebView", url)) base.OpenLaohuWebView(url); }
        public override void OpenSolvalorWebView(string url) { if (!Java("OpenSolvalorWebView", url)) base.OpenSolvalorWebView(url); }
        public override void OpenAliService(string url) { if (!Java("OpenAliService", url)) base.OpenAliService(url); }
        public override string GetPacketName() { return mActivity != null ? mActivity.Call<string>("GetPacketName") : base.GetPacketName(); }
        /// <summary>
        /// Off Android this falls to the base, which builds and creates a Photos folder under
        /// persistentDataPath instead of asking Java.
        /// </summary>
        public override string MakePhotoDir() { return mActivity != null ? mActivity.Call<string>("MakePhotoDir") : base.MakePhotoDir(); }
        public override void LogPhone(string log) { if (!Java("LogPhone", log)) base.LogPhone(log); }
        public override void UnityInitFinished() { if (!Java("UnityInitFinished")) base.UnityInitFinished(); }
        public override void RegisterBattery() { if (!Java("RegisterBattery")) base.RegisterBattery(); }
        public override void UploadFile(string key, string filePath) { if (!Java("UploadFile", key, filePath)) base.UploadFile(key, filePath); }
        public override void UpLoadFileBucket(string bucket, string key, string filePath) { if (!Java("UpLoadFileBucket", bucket, key, filePath)) base.UpLoadFileBucket(bucket, key, filePath); }
        public override void SetAccountId(string accountId) { if (!Java("SetAccountId", accountId)) base.SetAccountId(accountId); }
        public override void DebugMemory(bool isDebug) { if (!Java("DebugMemory", isDebug)) base.DebugMemory(isDebug); }
        public override int GetCPUFreq() { return mActivity != null ? mActivity.Call<int>("GetCPUFreq") : base.GetCPUFreq(); }
        public override float GetRAM() { return mActivity != null ? mActivity.Call<float>("GetRAM") : base.GetRAM(); }
        public override bool IsNotificationEnabled() { return mActivity != null ? mActivity.Call<bool>("IsNotificationEnabled") : base.IsNotificationEnabled(); }
        public override string GetMonitorBatteryState() { return mActivity != null ? mActivity.Call<string>("GetMonitorBatteryState") : base.GetMonitorBatteryState(); }
        public override void OpenUserCenter() { if (!Java("OpenUserCenter")) base.OpenUserCenter(); }
        public override void OpenUserQuestion() { if (!Java("OpenUserQuestion")) base.OpenUserQuestion(); }
        /// <summary>
        /// The enum is cast to int because a C# enum cannot cross into Java, so the Java method
        /// receives its numeric value. Off Android the base grants every permission.
        /// </summary>
        public override bool CheckMustPermissions(PermissionsState permissionsState) { return mActivity != null ? mActivity.Call<bool>("CheckMustPermissions", (int)permissionsState) : base.CheckMustPermissions(permissionsState); }

        public override void SharePicturesToFacebook(string picturePath, string shareQuote = "", string shareTag = "")
        {
            // The default empty strings are still sent, so the Java method gets three strings even
            // when the caller passed only the path.
            if (!Java("SharePicturesToFacebook", picturePath, shareQuote, shareTag))
                base.SharePicturesToFacebook(picturePath, shareQuote, shareTag);
        }

        public override void ShareURLToFacebook(string shareContentURL, string shareQuote = "", string shareTag = "")
        {
            if (!Java("ShareURLToFacebook", shareContentURL, shareQuote, shareTag))
                base.ShareURLToFacebook(shareContentURL, shareQuote, shareTag);
        }
    }
}
