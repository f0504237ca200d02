/*
 * Runs a PC-side QR-code login and QR-code payment flow against a remote service and reports each
 * raw HTTP response text through one of five callback delegates. Every request is a UTF-8 JSON
 * POST whose envelope holds a request id, the shared client-info map built once in InitOnce, and a
 * per-call data map. Login runs GetPCLoginCode, then SetPcLoginUuid to turn on polling for the
 * scan result from Update about once a second. SetToken then stops that polling and starts a
 * countdown that exchanges the token once, when an hour or less remains. Payment runs GetPayCode,
 * then SetPcPayUuid, then SetTimerScanPay(true) to poll the result, taking role data from
 * SyncUserInfo and SyncUserInfo2. Each request type has its own coroutine slot, and starting a
 * request stops the previous one of that type.
 */
using UnityEngine;

using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using MUCore;

namespace PelvaVio
{
	/// <summary>
	/// PC端扫码登录、扫码支付
	/// </summary>
	public class PCScanCodeLogin : MonoBehaviour
	{
		
		/// <summary>
		/// Holds the single component created by GetInstance; its GameObject is marked
		/// DontDestroyOnLoad, so it survives scene changes.
		/// </summary>
		private static PCScanCodeLogin instance = null;
		
		/// <summary>
		/// Endpoints for the three login steps: fetch a login QR code, poll for its scan, and
		/// exchange the token.
		/// </summary>
		private const string URL_LOGIN_GET 	   = "https://qrcode.sdk-service.example/pc/qrcode.login.get?ver=1.0&df=json";		//请求登录二维码
		private const string URL_LOGIN_POLL  = "https://qrcode.sdk-service.example/pc/qrcode.login.poll?ver=1.0&df=json";		//获取扫描结果
		private const string URL_TOKEN 		   = "https://qrcode.sdk-service.example/pc/qrcode.token.exchange?ver=1.0&df=json";	//手机端token换取新的token
		
		/// <summary>
		/// Endpoints for fetching a payment QR code and polling for its result.
		/// </summary>
		private const string URL_PAY_GET       = "https://qrcode.sdk-service.example/pc/qrcode.pay.get?ver=1.0&df=json";			//请求支付二维码
		private const string URL_PAY_POLL    = "https://qrcode.sdk-service.example/pc/qrcode.pay.poll?ver=1.0&df=json";			//获取支付结果
		
		
		/// <summary>
		/// Sent as the Content-Type header on every request, even though each body is JSON.
		/// </summary>
		private const string HTTP_HEAD         = "text/plain;charset=UTF-8";
		
		/// <summary>
		/// mMapClient is sent as "client" in every envelope and nests mMapEx. mMapOrderInfo and
		/// mMapRoleInfo are refilled by GetPayCode and the Sync methods and read only when the
		/// pay-code body is built.
		/// </summary>
		private Dictionary<string, object> mMapClient     = new Dictionary<string, object>();
		private Dictionary<string, object> mMapEx         = new Dictionary<string, object>();
		private Dictionary<string, object> mMapOrderInfo  = new Dictionary<string, object>();
		private Dictionary<string, object> mMapRoleInfo   = new Dictionary<string, object>();

		
		/// <summary>
		/// Each delegate receives the raw response body of its request; while a delegate is null,
		/// its responses are dropped.
		/// </summary>
		public UnityEngine.Events.UnityAction<string> LuaCallback_GetCode  		   = null;
		public UnityEngine.Events.UnityAction<string> LuaCallback_GetScanResult    = null;
		public UnityEngine.Events.UnityAction<string> LuaCallback_ChangeToken  	   = null;
		public UnityEngine.Events.UnityAction<string> LuaCallback_GetPayCode   	   = null;
		public UnityEngine.Events.UnityAction<string> LuaCallback_GetPayResult 	   = null;
		
		/// <summary>
		/// One slot per request type, so a new request can stop the previous one of its type that
		/// is still in flight.
		/// </summary>
		Coroutine mCoroutineLogin        = null;
		Coroutine mCoroutineLoginResult  = null;
		Coroutine mCoroutineChangeToken  = null;
		Coroutine mCoroutinePay          = null;
		Coroutine mCoroutinePayResult    = null;
		
		/// <summary>
		/// pcLoginUuid is read when a scan poll body is built, and token when a token-exchange or
		/// pay-code body is built; until they are set, both go out as empty strings.
		/// </summary>
		string pcLoginUuid = string.Empty;
		string token       = string.Empty;
		/// <summary>
		/// Replaced by SetToken; Update lowers it by one on each tick of _tokenTime.
		/// </summary>
		float tokenTimeout = 24*60*60; // 单位是秒
		
		string pcPayUuid    = string.Empty;
		float  payTimeOut   = 5*60; // 单位是秒

		
		/// <summary>
		/// Each group holds the elapsed seconds, an enable flag and the interval that must be
		/// exceeded before Update fires the next request.
		/// </summary>
		private float _timer = 0;
		private bool _isCanLogin = false;
		private float _scanTime = 1.0f;
		
		private float _timerToken = 0;
		private bool _isCanChangeToken = false;
		private float _tokenTime = 1.0f;
		
		private float _timerPay = 0;
		private bool _isCanPay = false;
		private float _payTime =1.0f;

        /// <summary>
        /// Each poll reuses the id generated by the latest code request of the same kind, tying the
        /// polls to that request.
        /// </summary>
        private string mLoginId = string.Empty;
        private string mPayId = string.Empty;

        #region 单例 和 初始化
        /// <summary>
        /// The first call builds the GameObject and component and runs InitOnce; every later call
        /// returns that same component.
        /// </summary>
        public static PCScanCodeLogin GetInstance()
		{
			if(instance == null)
			{
				GameObject singleton = new GameObject("PCScanCodeLogin");
				instance = singleton.AddComponent<PCScanCodeLogin>();
				
				DontDestroyOnLoad(singleton);
				
				instance.InitOnce();
			}
			return instance;
		}
		
		/// <summary>
		/// Device values are captured here once and reused in every request for the object's
		/// lifetime. Both maps are cleared first, so a repeat call would rebuild them without
		/// duplicate-key errors.
		/// </summary>
		private void InitOnce()
		{
			// 创建 客户端信息 数据包
			mMapClient.Clear();
			mMapClient.Add("os", "windows");
			mMapClient.Add("gameId", "YOUR_GAME_ID");
			
			// 创建 客户端信息 扩展字段
			mMapEx.Clear();
			mMapEx.Add("deviceId", 	SystemInfo.deviceUniqueIdentifier);
			mMapEx.Add("fr", 		SystemInfo.operatingSystem);
			mMapEx.Add("cpu", 		Utils.SysUtil.GetSystemType());
			mMapEx.Add("net", 		Utils.SysUtil.GetInternetReachability());
			mMapEx.Add("mac", 		Utils.SysUtil.GetMacAddressByNetworkInformation());
			mMapEx.Add("pkgName",	PlatformSDK.GetInstance().GetPacketName());
			mMapEx.Add("appVer", 	Application.version);
			
			// mMapEx is stored by reference, so any later change to it appears in every subsequent
			// request.
			mMapClient.Add("ex", mMapEx);
		}
		#endregion 单例 和 初始化
		
		
		#region 接口
		/// <summary>
		/// 获取PC端登录用二维码
		/// </summary>
		public void GetPCLoginCode()
		{
			// Stops a code request still in flight, so only the latest response reaches
			// LuaCallback_GetCode.
			if(null != mCoroutineLogin)
			{
				StopCoroutine(mCoroutineLogin);
				mCoroutineLogin = null;
			}
			mCoroutineLogin = StartCoroutine(HTTP_POST_LoginCode());
		}
		
		/// <summary>
		/// 获取扫描结果
		/// </summary>
		public void GetQRScanResult()
		{
			if(null != mCoroutineLoginResult)
			{
				StopCoroutine(mCoroutineLoginResult);
				mCoroutineLoginResult = null;
			}
			mCoroutineLoginResult = StartCoroutine(HTTP_POST_ScanResult());
		}
		
		/// <summary>
		/// 更换token
		/// </summary>
		public void ChangeToken ()
		{
			if(null != mCoroutineChangeToken)
			{
				StopCoroutine(mCoroutineChangeToken);
				mCoroutineChangeToken = null;
			}
			mCoroutineChangeToken = StartCoroutine(HTTP_POST_ChangeToken());
		}
		
		/// <summary>
		/// 获取扫描支付二维码
		/// </summary>
		public void GetPayCode(string orderid, int amount, string name, string id, string describe, string jsonparam, string callbackUrl)
		{
			// Clearing first lets each call replace the previous order; amount is sent as a
			// string, so 600 becomes "600".
			mMapOrderInfo.Clear();
			mMapOrderInfo.Add("cpOrderId", 		orderid);
			mMapOrderInfo.Add("amount", 		amount.ToString());
			mMapOrderInfo.Add("payProductName", name);
			mMapOrderInfo.Add("payProductID", 	id);
			mMapOrderInfo.Add("payProductDescribe", describe);
			mMapOrderInfo.Add("payCallbackURL", callbackUrl);
			mMapOrderInfo.Add("cpOrderParam",   jsonparam);
			
			if(null != mCoroutinePay)
			{
				StopCoroutine(mCoroutinePay);
				mCoroutinePay = null;
			}
			// StartCoroutine runs the body up to its first yield at once, so the JSON captures the
			// order and role values as they are at this call.
			mCoroutinePay = StartCoroutine(HTTP_POST_GetPayCode());
		}
		
		
		public void GetPayResult ()
		{
			if(null != mCoroutinePayResult)
			{
				StopCoroutine(mCoroutinePayResult);
				mCoroutinePayResult = null;
			}
			mCoroutinePayResult = StartCoroutine(HTTP_POST_GetPayResult());
		}
		
		/// <summary>
		/// 设置二维码登陆的uuid
		/// </summary>
		public void SetPcLoginUuid(string uuid)
		{
			Debug.Log("<color=#FF0000>成功收到登录二维码，开启轮询扫码 pcLoginUuid = " + uuid + "</color>");
			// The uuid has arrived, so a code request still running is stopped before polling
			// begins.
			if(null != mCoroutineLogin)
			{
				StopCoroutine(mCoroutineLogin);
				mCoroutineLogin = null;
			}
			pcLoginUuid = uuid;
			// Enables polling in Update; the first scan-result request goes out once more than
			// _scanTime seconds have built up.
			SetTimerLoginResult(true);
		}
		/// <summary>
		/// 设置扫码登录成功token
		/// </summary>
		public void SetToken(string _token, float _timeout)
		{
			// Turns off login polling and cancels any poll in flight before the token is stored.
			SetTimerLoginResult(false);
			token       = _token;
			tokenTimeout = _timeout;
			_isCanChangeToken = true;
			
			Debug.Log("<color=#FF0000>扫码登录成功，关闭轮询登录，得到了token 失效时间 _timeout = " + _timeout + "</color>");
		}
		/// <summary>
		/// 设置扫码支付
		/// </summary>
		public void SetPcPayUuid(string _pcPayUuid, float _timeout)
		{
			// Stops only the pay-code request; polling for the pay result does not start here and
			// needs SetTimerScanPay(true).
			if(null != mCoroutinePay)
			{
				StopCoroutine(mCoroutinePay);
				mCoroutinePay = null;
			}
			Debug.Log("<color=#FF0000>成功收到支付二维码，开启轮询扫码 _pcPayUuid = " + _pcPayUuid + "失效时间 _timeout" +  _timeout + "</color>");
			pcPayUuid    = _pcPayUuid;
			payTimeOut   = _timeout;
		}
		/// <summary>
		/// 打开或关闭定时询问登录
		/// </summary>
		public void SetTimerLoginResult(bool isTimer)
		{
			// Turning off also cancels a poll in flight. Turning on only sets the flag and keeps
			// _timer, so if polling stopped at 0.7 s, the next poll fires about 0.3 s after it is
			// turned back on.
			if(!isTimer)
			{
				if(null != mCoroutineLoginResult)
				{
					StopCoroutine(mCoroutineLoginResult);
					mCoroutineLoginResult = null;
				}
				Debug.Log("<color=#FF0000>关闭登录轮询</color>");
			}
			_isCanLogin = isTimer;
		}
		/// <summary>
		/// 打开或关闭定时询问支付
		/// </summary>
		public void SetTimerScanPay(bool isTimer)
		{
			// Same pattern for payment polling; _timerPay likewise carries over between off and
			// on.
			if(!isTimer)
			{
				if(null != mCoroutinePayResult)
				{
					StopCoroutine(mCoroutinePayResult);
					mCoroutinePayResult = null;
				}
				Debug.Log("<color=#FF0000>关闭支付轮询</color>");
			}
			_isCanPay = isTimer;
		}
		
		/// <summary>
		/// 停止所有协程和定时任务
		/// </summary>
		public void StopAllCoroutine()
		{
			// _isCanChangeToken is left as it is, so a running token countdown continues and can
			// still start an exchange later.
			SetTimerLoginResult(false);
			SetTimerScanPay(false);
			
			if(null != mCoroutineLogin)
			{
				StopCoroutine(mCoroutineLogin);
				mCoroutineLogin = null;
			}
			if(null != mCoroutinePay)
			{
				StopCoroutine(mCoroutinePay);
				mCoroutinePay = null;
			}
			if(null != mCoroutineChangeToken)
			{
				StopCoroutine(mCoroutineChangeToken);
				mCoroutineChangeToken = null;
			}
		}
		
		
		#endregion 接口

		#region Http请求通信
		private IEnumerator HTTP_POST_LoginCode()
		{
			Dictionary<string, object> mapData = new Dictionary<string, object>();
			Dictionary<string, object>  msg_params = new Dictionary<string, object>();
            // A fresh id for this login attempt, stored so the scan-result polls that follow send
            // the same id.
            mLoginId = Utils.SysUtil.CreateGUID();
            Debug.Log("<color=#00FF00>HTTP 登录二维码请求 id = " + mLoginId + "</color>");
            msg_params.Add("id", mLoginId);
			msg_params.Add("client", mMapClient);
			msg_params.Add("data", mapData);
			string strJsonClient = fastJSON.JSON.ToJSON(msg_params);
			
			
			byte[] postBytes = Encoding.UTF8.GetBytes(strJsonClient);
			Dictionary<string,string> header = new Dictionary<string,string>();
			header.Add("Content-Type", HTTP_HEAD);
			
			WWW w = new WWW(URL_LOGIN_GET, postBytes, header);
			// Suspends until the WWW request finishes, so the branches below run only after
			// completion.
			yield return w;
			
			// On error only a log line is written and no callback runs, so the receiver gets no
			// reply for this request.
			if (w.error != null)
			{
				Debug.LogError ("获取登录二维码 http error");
				
			}
			else if (w.isDone && null != LuaCallback_GetCode)
			{
				// This class never parses the reply; polling starts only once SetPcLoginUuid is
				// called with the uuid.
				LuaCallback_GetCode (w.text);
			}
		}
		
		private IEnumerator HTTP_POST_ScanResult()
		{
			Dictionary<string, object> mapData = new Dictionary<string, object>();
			// Sends the uuid from SetPcLoginUuid together with the id of the latest code request.
			mapData.Add("pcLoginUuid", 			pcLoginUuid);
			
			Dictionary<string, object>  msg_params = new Dictionary<string, object>();
            msg_params.Add("id", mLoginId);
			msg_params.Add("client", 			mMapClient);
			msg_params.Add("data", 				mapData);
			string strJsonClient = fastJSON.JSON.ToJSON(msg_params);
			
			
			byte[] postBytes = Encoding.UTF8.GetBytes(strJsonClient);
			Dictionary<string,string> header = new Dictionary<string,string>();
			header.Add("Content-Type", HTTP_HEAD);
			
			WWW w = new WWW(URL_LOGIN_POLL, postBytes, header);
			yield return w;
			
			if (w.error != null)
			{
				Debug.LogError ("二维码登陆轮询接口 http error");
				
			}
			else if (w.isDone && null != LuaCallback_GetScanResult)
			{
				// Runs for every successful poll whatever its content; this class never decides on
				// its own when the scan has succeeded.
				LuaCallback_GetScanResult (w.text);
			}
		}
		
		
		private IEnumerator HTTP_POST_ChangeToken()
		{
			Dictionary<string, object> mapData = new Dictionary<string, object>();
			// Sends the current token. The envelope id is a new GUID on each call and is not kept,
			// unlike the login and pay ids.
			mapData.Add("token", 		   token);

			Dictionary<string, object>  msg_params = new Dictionary<string, object>();
			msg_params.Add("id", 		   Utils.SysUtil.CreateGUID());
			msg_params.Add("client", 	   mMapClient);
			msg_params.Add("data", 		   mapData);
			string strJsonClient = fastJSON.JSON.ToJSON(msg_params);
			
			
			byte[] postBytes = Encoding.UTF8.GetBytes(strJsonClient);
			Dictionary<string,string> header = new Dictionary<string,string>();
			header.Add("Content-Type", HTTP_HEAD);
			
			WWW w = new WWW(URL_TOKEN, postBytes, header);
			yield return w;
			
			if (w.error != null)
			{
				Debug.LogError ("更换token http error");
				
			}
			else if (w.isDone && null != LuaCallback_ChangeToken)
			{
				LuaCallback_ChangeToken (w.text);
			}
		}
		
		private IEnumerator HTTP_POST_GetPayCode()
		{
			Dictionary<string, object> mapData = new Dictionary<string, object>();
			// Bundles the login token with the order from GetPayCode and the role data from the
			// Sync methods; any of these that was never set is sent empty.
			mapData.Add("token", 		   token);
			mapData.Add("orderInfo", 	   mMapOrderInfo);
			mapData.Add("roleInfo", 	   mMapRoleInfo);

			Dictionary<string, object>  msg_params = new Dictionary<string, object>();
            // Stored so the pay-result polls carry the same id.
            mPayId = Utils.SysUtil.CreateGUID();
            Debug.Log("<color=#00FF00> HTTP 请求支付二维码 payId = " + mPayId + "</color>");
            msg_params.Add("id", mPayId);
			msg_params.Add("client", 	   mMapClient);
			msg_params.Add("data", 		   mapData);
			string strJsonClient = fastJSON.JSON.ToJSON(msg_params);
			
			
			byte[] postBytes = Encoding.UTF8.GetBytes(strJsonClient);
			Dictionary<string,string> header = new Dictionary<string,string>();
			header.Add("Content-Type", HTTP_HEAD);
			
			WWW w = new WWW(URL_PAY_GET, postBytes, header);
			yield return w;
			
			if (w.error != null)
			{
				Debug.LogError ("获取支付二维码 http error");
				
			}
			else if (w.isDone && null != LuaCallback_GetPayCode)
			{
				LuaCallback_GetPayCode (w.text);
			}
		}
		
		private IEnumerator HTTP_POST_GetPayResult()
		{
			Dictionary<string, object> mapData = new Dictionary<string, object>();
			// Polls with the uuid from SetPcPayUuid and the id of the latest pay-code request.
			mapData.Add("pcPayUuid", 	pcPayUuid);
	
			Dictionary<string, object>  msg_params = new Dictionary<string, object>();
            msg_params.Add("id", mPayId);
			msg_params.Add("client", 	mMapClient);
			msg_params.Add("data", 		mapData);
			string strJsonClient = fastJSON.JSON.ToJSON(msg_params);
			
			
			byte[] postBytes = Encoding.UTF8.GetBytes(strJsonClient);
			Dictionary<string,string> header = new Dictionary<string,string>();
			header.Add("Content-Type", HTTP_HEAD);
			
			WWW w = new WWW(URL_PAY_POLL, postBytes, header);
			yield return w;
			
			if (w.error != null)
			{
				Debug.LogError ("获取支付结果 http error");
				
			}
			else if (w.isDone && null != LuaCallback_GetPayResult)
			{
				LuaCallback_GetPayResult (w.text);
			}
		}
		#endregion Http请求通信

		#region 数据同步

		/// <summary>
		/// 同步账户数据
		/// </summary>

		public void SyncUserInfo(string RoleId, string RoleName, string Lv, int ZoneId, string ZoneName, string PartyName, string Balance, string Vip, string RoleCreateTime)
		{
			// Clearing first starts a fresh role record; the integer zone id becomes a string, so
			// 12 becomes "12".
			mMapRoleInfo.Clear();
			mMapRoleInfo.Add("roleId", 		RoleId);
			mMapRoleInfo.Add("roleName", 	RoleName);
			mMapRoleInfo.Add("roleLevel", 	Lv);
			mMapRoleInfo.Add("zoneId", 		ZoneId.ToString());
			mMapRoleInfo.Add("zoneName", 	ZoneName);
			mMapRoleInfo.Add("unionName", 	PartyName);
			mMapRoleInfo.Add("gameMoney", 	Balance);
			mMapRoleInfo.Add("roleVipLevel",Vip);
			mMapRoleInfo.Add("roleCreateTime", RoleCreateTime);
		}
		public void SyncUserInfo2(string ZoneIdStr, string UnionId, string ProfessionId,string ProfessionName, string Sex, string Fight, string UnionTitleId, string UnionTitleName, string FriendList)
		{
			// Adds to the existing map without clearing, so this must follow SyncUserInfo. A
			// second call with no SyncUserInfo in between makes Add throw ArgumentException on the
			// repeated keys.
			mMapRoleInfo.Add("roleUnionId",      UnionId);
			mMapRoleInfo.Add("roleProfessionId", ProfessionId);
			mMapRoleInfo.Add("roleProfessionName", ProfessionName);
			mMapRoleInfo.Add("roleGender",       Sex);
			mMapRoleInfo.Add("rolePowerValue",   Fight);
			mMapRoleInfo.Add("roleUnionTitleId", UnionTitleId);
			mMapRoleInfo.Add("roleUnionTitleName", UnionTitleName);
			mMapRoleInfo.Add("roleFriendList", FriendList);
		}
		#endregion 数据同步


        #region Mono函数

        /// <summary>
        /// Runs three independent timers each frame. Each adds Time.deltaTime and resets to zero
        /// after passing its interval, so any overshoot past the interval is discarded.
        /// </summary>
        void Update()
		{
			if(_isCanLogin)
			{
				_timer +=Time.deltaTime;
				if(_timer > _scanTime)
				{
					// Fires roughly once per second; if the previous poll is still in flight,
					// GetQRScanResult stops it and starts a new one.
					GetQRScanResult();
					_timer = 0;
				}
			}
			if(_isCanPay)
			{
				_timerPay += Time.deltaTime;
				if(_timerPay > _payTime)
				{
					GetPayResult();
					_timerPay = 0;
				}
			}
			if(_isCanChangeToken)
			{
				_timerToken += Time.deltaTime;
				if(_timerToken > _tokenTime)
				{
					// Lowered once per elapsed _tokenTime, so it counts seconds: starting from
					// 86400, it reaches 3600 after 82800 ticks, about 23 hours. A timeout already
					// at or below 3600 triggers the exchange on the first tick.
					tokenTimeout--;
					if(tokenTimeout <= 60*60)// 小于一小时更新
					{
						ChangeToken();
						// Clearing the flag requests the exchange only once; a new countdown
						// starts only when SetToken is called again.
						_isCanChangeToken = false;
					}
					_timerToken = 0;
				}
			}
		}

        #endregion Mono函数
    }
}
