/*
 * Provides the iOS form of the AgentBase platform interface. Every member it overrides forwards
 * the call to the base implementation with the same arguments in the same order, and returns
 * whatever the base returns. LogEvent is the one override with behavior of its own: it drops calls
 * whose event name is null or empty before they reach the base. The class holds no state and its
 * constructor does nothing, so any required call order, such as Init before Login or Pay, comes
 * only from the base class.
 */
using UnityEngine;

using System.Runtime.CompilerServices;

using fastJSON;

namespace PelvaVio{
    /// <summary>
    /// Declares no fields, so an instance carries nothing between calls beyond what the base class
    /// keeps.
    /// </summary>
    public class AgentIOS : AgentBase {

        #region PlatformInterface

        /// <summary>
        /// Does no work; setup is left to Init, which only calls the base.
        /// </summary>
        public AgentIOS() {
        }

        public override void Init() {
            base.Init();
        }

        public override void Login() {
            base.Login();
        }

        public override void Logout() {
            base.Logout();
        }

        public override void IsShowQrCodeScan() {
            base.IsShowQrCodeScan();
        }

        public override void ScanBusiness() {
            base.ScanBusiness();
        }

        public override bool IsHasLogin() {
            return base.IsHasLogin();
        }

        public override bool IsSDKInit() {
            return base.IsSDKInit();
        }

        public override int GetLoginCount() {
            return base.GetLoginCount();
        }

        public override void Exit() {
            base.Exit();
        }

        /// <summary>
        /// Passes the nine role values through unchanged; ZoneId is the only integer, and values
        /// such as level and balance stay as strings.
        /// </summary>
        public override void SyncUserInfo(string RoleId, string RoleName, string Lv,int ZoneId, string ZoneName, string PartyName, string Balance, string Vip, string RoleCreateTime) {
            base.SyncUserInfo(RoleId, RoleName, Lv, ZoneId, ZoneName, PartyName, Balance, Vip, RoleCreateTime);
        }

        public override void SyncUserInfo2(string ZoneIdStr, string UnionId, string ProfessionId, string ProfessionName, string Sex, string Fight, string UnionTitleId, string UnionTitleName, string FriendList) {
            base.SyncUserInfo2(ZoneIdStr, UnionId, ProfessionId, ProfessionName, Sex, Fight, UnionTitleId, UnionTitleName, FriendList);
        }

        public override void SubmitUserInfo_LOGIN() {
            base.SubmitUserInfo_LOGIN();
        }

        public override void SubmitUserInfo_CREATE_ROLE() {
            base.SubmitUserInfo_CREATE_ROLE();
        }

        /// <summary>
        /// The name must match the base member exactly, since an override requires an identical
        /// signature.
        /// </summary>
        public override void SubmistUserInfo_ROLE_LEVEL_CHANGE() {
            base.SubmistUserInfo_ROLE_LEVEL_CHANGE();
        }

        public override void SubmitUserInfo_ROLE_EXIT() {
            base.SubmitUserInfo_ROLE_EXIT();
        }

        /// <summary>
        /// amount is forwarded as an int without conversion; jsonparam and callbackUrl pass through
        /// as opaque strings.
        /// </summary>
        public override void Pay(string orderid, int amount, string name, string id, string describe, string jsonparam, string callbackUrl) {
            base.Pay(orderid, amount, name, id, describe,jsonparam, callbackUrl);
        }

        public override void LogEvent(string name, string param, int sdktype) {
            // Only the name is checked, so an empty param or any sdktype value still reaches the
            // base once the name is present.
            if (string.IsNullOrEmpty(name)) {
                return;
            }

            base.LogEvent(name, param,sdktype);
        }

        /// <summary>
        /// Unlike LogEvent, this path does not check eventName, so a null or empty name reaches the
        /// base.
        /// </summary>
        public override void LogEventOnlyName(string eventName,int sdktype) {
            base.LogEventOnlyName(eventName,sdktype);
        }

        /// <summary>
        /// nHour and nMinute are forwarded without range checks, so values such as 25 or 61 reach
        /// the base as given.
        /// </summary>
        public override void PushLocalNotificationEveryDayTime(int id, string appName, string title, string content, int nHour, int nMinute) {
            base.PushLocalNotificationEveryDayTime(id, appName, title, content, nHour, nMinute);
        }

        public override void ClearLocalNotification() {
            base.ClearLocalNotification();
        }

        public override void OpenLaohuWebView(string url) {
            base.OpenLaohuWebView(url);
        }

        public override string GetPacketName() {
            return base.GetPacketName();
        }

        public override string MakePhotoDir() {
            return base.MakePhotoDir();
        }

        public override void LogPhone(string log) {
            base.LogPhone(log);
        }
        public override void UnityInitFinished() {
            base.UnityInitFinished();
        }

        public override void OpenAliService(string url) {
            base.OpenAliService(url);
        }
        public override void RegisterBattery() {
            base.RegisterBattery();
        }
        public override void UploadFile(string key, string filePath) {
            base.UploadFile(key, filePath);
        }
        public override void UpLoadFileBucket(string bucket, string key, string filePath)
        {
            base.UpLoadFileBucket( bucket, key,  filePath);
        }
        public override void SetAccountId(string accountId) {
            base.SetAccountId(accountId);
        }

        public override void DebugMemory(bool isDebug) {
            base.DebugMemory(isDebug);
        }

        public override int GetCPUFreq() {
            return base.GetCPUFreq();
        }

        public override float GetRAM() {
            return base.GetRAM();
        }

        public override bool IsNotificationEnabled() {
            return base.IsNotificationEnabled();
        }

        public override string GetMonitorBatteryState()
        {
            return base.GetMonitorBatteryState();
        }
        public override void OpenUserCenter()
        {
            base.OpenUserCenter();
        }
        public override void OpenUserQuestion()
        {
            base.OpenUserQuestion();
        }
        public override bool CheckMustPermissions(PermissionsState permissionsState)
        {
            return base.CheckMustPermissions(permissionsState);
        }
        /// <summary>
        /// facebook分享链接到timeline
        /// </summary>
        /// <param name="picturePath">图片路径</param>
        /// <param name="shareQuote">引用文字</param>
        /// <param name="shareTag">HashTag标签</param>
        public override void SharePicturesToFacebook(string picturePath ,string shareQuote = "", string shareTag = "")
        {
            // C# resolves default arguments from the static type at the call site, so callers
            // holding an AgentBase reference get the base's defaults rather than these empty
            // strings.
            base.SharePicturesToFacebook(picturePath,shareQuote,shareTag);
        }
        /// <summary>
        /// facebook 分享链接到timeline 
        /// </summary>
        /// <param name="shareContentURL">分享链接url</param>
        /// <param name="shareQuote">引用文字</param>
        /// <param name="shareTag">HashTag标签</param>
        public override void ShareURLToFacebook(string shareContentURL, string shareQuote = "", string shareTag = "")
        {
            // Both optional texts are forwarded as given, including empty strings when the caller
            // omits them.
            base.ShareURLToFacebook(shareContentURL,shareQuote,shareTag);
        }

        #endregion PlatformInterface
    }
}
