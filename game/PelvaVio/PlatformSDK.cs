/*
 * Bridges game code to a platform SDK. PlatformSDK is a lazily created singleton whose Init builds
 * a persistent GameObject carrying an agent component and a PlatformSDKCallback; outgoing calls
 * are forwarded to the agent, many of them only after IsSDKLegal has been set true. The SDK
 * answers with one string at SDKCallbackUnity, which splits it into a type and a comma-separated
 * key=value payload and dispatches on the type. Handlers either store channel and device data on
 * the SDK or invoke the Lua-assigned delegates, skipping any left null.
 */
using System;
using System.Collections.Generic;
using PelvaVio;
using static PelvaVio.Functions.Net;
using UnityEngine;

using Aliyun.OSS.Helper;

namespace PelvaVio
{

public class PlatformSDK
{
	/// <summary>
	/// The channel and device fields start as empty strings and are filled by UserInfoCallback from
	/// a userinfo_result message; LoginCallback later reads them to feed the three Userinfo
	/// delegates.
	/// </summary>
	public string ChannelId
	{
		get{ return mChannelId; }
		set{ mChannelId = value; }
	}
	public string SubChannelId
	{
		get{ return mSubChannelId; }
		set{ mSubChannelId = value; }
	}
	
	public string ChannelName
	{
		get{ return mChannelName; }
		set{ mChannelName = value; }
	}
	
	public string PushDeviceId
	{
		get{ return mPushDeviceId; }
		set{ mPushDeviceId = value; }
	}

	public string DeviceModel
	{
		get{ return mDeviceModel; }
		set{ mDeviceModel = value; }
	}
	
	public string VersionRelease
	{
		get{ return mVersionRelease; }
		set{ mVersionRelease = value; }
	}
	
	public string Ram
	{
		get{ return mRam; }
		set{ mRam = value; }
	}
	
	public string Mac
	{
		get{ return mMac; }
		set{ mMac = value; }
	}

	public string DeviceType
	{
		get{ return mDeviceType; }
		set{ mDeviceType = value; }
	}
	
	public string Idfa
	{
		get{ return mIdfa; }
		set{ mIdfa = value; }
	}
	
	/// <summary>
	/// Maps the running platform to a code: "2" on Android, "3" on iPhone and an empty string on
	/// any other platform, such as the editor; LoginCallback passes it as the third argument of
	/// LuaCallback_Userinfo3.
	/// </summary>
	public string Os
	{
		get{ 
			if (Application.platform == RuntimePlatform.Android)
			{
				return "2";
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				return "3";
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Set by UserInfoCallback through int.Parse; until that message arrives it stays 0, so
	/// OpenUserQuestion, which needs 2, does nothing.
	/// </summary>
	public int PlatformID
	{
		get { return mPlatformID;}
		set { mPlatformID = value;}
	}

	public int PlatformSubID
	{
		get { return mPlatformSubID;}
		set { mPlatformSubID = value;}
	}

	/// <summary>
	/// Gate for many forwarding methods: while false, its start value, calls such as Login, Pay and
	/// LogEvent return without reaching the agent, and IsHasLogin and GetLoginCount return false
	/// and 0.
	/// </summary>
	public bool IsSDKLegal
	{
		get { return mIsSDKLegal;}
		set { mIsSDKLegal = value;}
	}
    
    public bool IsTestLogin
    {
        get { return mIsTestLogin; }
        set { mIsTestLogin = value; }
    }

	/// <summary>
	/// Reads the package name from the agent, so Init must have run. It is true on Android and
	/// iPhone except for one listed package on each, and false on any other platform; when false,
	/// Logout goes to ReLogin and LogEventOnlyName does nothing.
	/// </summary>
	public bool IsNeedSDK
	{
		get
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				var pakName = GetPacketName();
				if(pakName == "com.jalvano.hhz")
					return false;
				return true;
			}
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				var pakName = GetPacketName();
				if(pakName == "com.jalvano.sdxl2.ios")
					return false;
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Created on the first GetInstance call.
	/// </summary>
	private static PlatformSDK m_Instance;

    
    //lua
    public UnityEngine.Events.UnityAction<string, string, string, string> LuaCallback_Login;
	/// <summary>
	/// Userinfo, Userinfo2 and Userinfo3 fire in that order right after LuaCallback_Login on a
	/// successful login, each with four strings taken from the SDK's stored channel and device
	/// fields.
	/// </summary>
	public UnityEngine.Events.UnityAction<string, string, string, string> LuaCallback_Userinfo;
	public UnityEngine.Events.UnityAction<string, string, string, string> LuaCallback_Userinfo2;
	public UnityEngine.Events.UnityAction<string, string, string, string> LuaCallback_Userinfo3;
	public UnityEngine.Events.UnityAction<string> LuaCallback_Logout;
    public UnityEngine.Events.UnityAction<string> LuaCallback_Logcancel;
    public UnityEngine.Events.UnityAction LuaCallback_KeycodeBack;
    public UnityEngine.Events.UnityAction<string> LuaCallback_BatteryReceiver;
    /// <summary>
    /// Called by the callback class's UploadFile with the upload key and the numeric result cast to
    /// OssAssistErrorCode.
    /// </summary>
    public OnPutObject Callback_UploadFile;
    public UnityEngine.Events.UnityAction<string> LuaCallback_IsShowQrCodeScan;
    public UnityEngine.Events.UnityAction<string, string, string, string> LuaCallback_Memory;
    public UnityEngine.Events.UnityAction<string> LuaCallback_OnTrimMemory;
    public UnityEngine.Events.UnityAction LuaCallback_OnLowMemory;
    public UnityEngine.Events.UnityAction<string, string> LuaCallback_OnShowSDKInfo;
    public UnityEngine.Events.UnityAction<string> LuaCallback_OnShowSDKRoomlist;
    public UnityEngine.Events.UnityAction<string> LuaCallback_OnShowSDKArtist;
    public UnityEngine.Events.UnityAction<string> LuaCallback_OnShowSDKSchedule;
    /// <summary>
    /// Receives (true, height) for a keyboard message with hide=true and (false, 0) for hide=false.
    /// </summary>
    public UnityEngine.Events.UnityAction<Boolean,int> LuaCallback_OnKeyBoardChange;

    private int mPlatformID = 0;
	private int mPlatformSubID = 0;

	private string mChannelId = string.Empty;
	private string mSubChannelId = string.Empty;
	private string mChannelName = string.Empty;
	private string mPushDeviceId = string.Empty;
	private string mDeviceModel = string.Empty;
	private string mVersionRelease = string.Empty;
	private string mRam = string.Empty;
	private string mMac = string.Empty;
	private string mDeviceType = string.Empty;
	private string mIdfa = string.Empty;
	private string mOs = string.Empty;
	
	private bool mIsSDKLegal = false;
    private bool mIsTestLogin = false;
	private bool mIsNeedSDK = false;
	private bool bTest = false;
	
	/// <summary>
	/// Creates the instance and runs Init only on the first call, so the listener object and agent
	/// exist before any other member is used; calling Init again directly would build a second
	/// listener.
	/// </summary>
	public static PlatformSDK GetInstance()
	{
		if (m_Instance == null)
		{
			m_Instance = new PlatformSDK();
			m_Instance.Init();
		}

		return m_Instance;
	}

	private GameObject listener;
	private AgentBase mAgent;
	/// <summary>
	/// AddComponent&lt;AgentAndorid&gt; is tried first and AgentBase is added only if that returns
	/// null. The callback receiver gets this instance so its handlers can reach the delegates and
	/// fields, and DontDestroyOnLoad keeps the listener alive across scene loads so later SDK
	/// replies still find it.
	/// </summary>
	public void Init()
	{
		listener = new GameObject("PlatformSDKListener");
		mAgent = listener.AddComponent<AgentAndorid>();
		if (mAgent == null)
		{
            mAgent = listener.AddComponent<AgentBase>();
        }
		mAgent.Init();
		var callback = listener.AddComponent<PlatformSDKCallback>();
		callback.SetSDK(this);
		GameObject.DontDestroyOnLoad(listener);
	}

	/// <summary>
	/// Records a LoginSDK event before asking the agent to log in; that event is itself dropped
	/// when IsNeedSDK is false. The outcome arrives later as a login_result message.
	/// </summary>
	public void Login()
	{
		if (!mIsSDKLegal)
			return;
		
		LogEventOnlyName("LoginSDK", 1);
		mAgent.Login();
	}

	/// <summary>
	/// With no legal SDK, or where IsNeedSDK is false, logging out goes straight back to the game's
	/// login flow through ReLogin instead of asking the agent.
	/// </summary>
	public void Logout()
	{
		if (!mIsSDKLegal || !IsNeedSDK)
		{
			ReLogin();
			return;
		}

		mAgent.Logout();
	}

    /// <summary>
    /// Invokes Disconnect first and ReturnToLogin second; both come from the static import of
    /// PelvaVio.Functions.Net.
    /// </summary>
    public void ReLogin()
    {
		Disconnect.SafeInvoke();
		ReturnToLogin.SafeInvoke();
    }

    /// <summary>
    /// The agent answers with an isShowQrCodeScan message, and a result of "true" makes the
    /// callback class call ScanBusiness.
    /// </summary>
    public void IsShowQrCodeScan()
    {
        if (!mIsSDKLegal)
            return;

        mAgent.IsShowQrCodeScan();
    }

	public void ScanBusiness()
	{
		if (!mIsSDKLegal)
			return;

		mAgent.ScanBusiness();
	}

	public bool IsHasLogin()
	{
		if (!mIsSDKLegal)
			return false;
		
		if(mAgent.IsHasLogin())
		{
			return true;
		}
		return false;
	}

	public bool IsSDKInit()
	{
		return mAgent.IsSDKInit();
	}

	public int GetLoginCount()
	{
		if (!mIsSDKLegal)
			return 0;

		return mAgent.GetLoginCount();
	}

	public void Exit()
	{
		if (!mIsSDKLegal)
			return;

		mAgent.Exit();
	}

	/*
	 * 玩家账号信息回报接口
	 * RoleId            角色ID
	 * RoleName            角色名称
	 * Lv                角色等级
	 * ZoneId            角色区服ID
	 * ZoneNameStr        角色区服名
	 * PartyName        工会名称
	 * Balance           账户余额
	 * Vip                Vip等级
	 * RoleCreateTime    角色创建时间
	 */
	public void SyncUserInfo(string RoleId, string RoleName, string Lv, int ZoneId, string ZoneName,string PartyName,
		string Balance, string Vip, string RoleCreateTime)
	{
		// Dropped with no error while IsSDKLegal is false; ZoneId is the only int argument, all
		// others are passed as text.
		if (!mIsSDKLegal)
			return;

		mAgent.SyncUserInfo(RoleId,RoleName,Lv,ZoneId, ZoneName, PartyName, Balance, Vip, RoleCreateTime);
	}

	/*
	 *  玩家账号信息回报 2
	 */
	public void SyncUserInfo2(string ZoneIdStr, string UnionId, string ProfessionId, string ProfessionName, string Sex,
		string Fight, string UnionTitleId, string UnionTitleName, string FriendList)
	{
		if (!mIsSDKLegal)
			return;

		mAgent.SyncUserInfo2(ZoneIdStr, UnionId, ProfessionId, ProfessionName, Sex,
			Fight, UnionTitleId, UnionTitleName, FriendList);
	}

	public void SubmitUserInfo_LOGIN()
	{
		if (!mIsSDKLegal)
			return;
		
		mAgent.SubmitUserInfo_LOGIN();
	}

	public void SubmitUserInfo_CREATE_ROLE()
	{
		if (!mIsSDKLegal)
			return;
		
		mAgent.SubmitUserInfo_CREATE_ROLE();
	}

	public void SubmistUserInfo_ROLE_LEVEL_CHANGE()
	{
		if (!mIsSDKLegal)
			return;
		
		mAgent.SubmistUserInfo_ROLE_LEVEL_CHANGE();
	}

	public void SubmitUserInfo_ROLE_EXIT()
	{
		if (!mIsSDKLegal)
			return;
		
		mAgent.SubmitUserInfo_ROLE_EXIT();
	}

	/// <summary>
	/// Returns without any signal when IsSDKLegal is false, so the caller cannot tell that no
	/// payment was started.
	/// </summary>
	public void Pay(string orderid, int amount, string name, string id, string describe, string jsonparam, string callbackUrl)
	{
		if (!mIsSDKLegal)
			return;

		mAgent.Pay(orderid, amount, name, id, describe, jsonparam, callbackUrl);
	}

	public void LogEvent(string name, string param, int sdktype)
	{
		if (!mIsSDKLegal)
			return;

		mAgent.LogEvent(name, param, sdktype);
	}

	/// <summary>
	/// Needs both a legal SDK and IsNeedSDK, whereas LogEvent checks only IsSDKLegal.
	/// </summary>
	public void LogEventOnlyName(string eventName, int sdktype)
	{
		if (!mIsSDKLegal)
			return;

		if (!IsNeedSDK)
			return;

		mAgent.LogEventOnlyName(eventName, sdktype);
	}

	public void PushLocalNotificationEveryDayTime(int id, string title, string content, int nHour, int nMinute)
	{
	}

	/// <summary>
	/// No IsSDKLegal check, so this reaches the agent even before the SDK is marked legal; the same
	/// holds for OpenAliService, GetPacketName and the device, upload and memory helpers below.
	/// </summary>
	public void ClearLocalNotification()
	{
		mAgent.ClearLocalNotification();
	}

	public void OpenSolvalorWebView(string url)
	{
		if (!mIsSDKLegal)
			return;

		mAgent.OpenSolvalorWebView(url);
	}
	
	public void OpenAliService(string url)
	{
		mAgent.OpenAliService(url);
	}

	public string GetPacketName()
	{
		return mAgent.GetPacketName();
	}

	public string MakePhotoDir()
	{
		return mAgent.MakePhotoDir();
	}

	/// <summary>
	/// With bTest set, Android and iPhone get their Test folder and other platforms get "PC" or
	/// "PCTest" by GameConfig.IsPCScanLogin. Otherwise listed package names map to regional
	/// folders, for example "com.solnotix.googlech.hk" on Android gives "AndroidHK", an unlisted
	/// package gives the platform's Test folder, and non-mobile platforms give "PCTest".
	/// </summary>
	public string GetChannelDir()
	{
		if ( bTest )
		{
			if( Application.platform == RuntimePlatform.Android )
				return "AndroidTest";
			else if( Application.platform == RuntimePlatform.IPhonePlayer )
				return "iPhoneTest";
			else
			{
				if( GameConfig.IsPCScanLogin )
				{
					return "PC";
				}
				else
				{
					return "PCTest";
				}
			}
		}
		var pakName = GetPacketName();
		if(Application.platform == RuntimePlatform.Android)
		{
			if(pakName == "com.solnotix.googlech.tw")
				return "AndroidTW";
			else if(pakName == "com.solnotix.googlech.hk")
				return "AndroidHK";
			else
				return "AndroidTest";
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if(pakName == "com.solnotix.ch2.tw")
				return "iPhoneTW";
			else if(pakName == "com.solnotix.ch2.hk")
				return "iPhoneHK";
			else
				return "iPhoneTest";
		}
		else
		{
			return "PCTest";
		}
	}

	public void LogPhone(string log)
	{
        mAgent.LogPhone(log);
	}
	
	public void UnityInitFinished()
	{
		mAgent.UnityInitFinished();
	}

	public void RegisterBattery()
	{
		mAgent.RegisterBattery();
	}
	
	public void UploadFile(string key, string filePath)
	{
		mAgent.UploadFile(key, filePath);
	}

	public void UpLoadFileBucket(string bucket, string key, string filePath)
	{
		mAgent.UpLoadFileBucket(bucket, key, filePath);
	}

	public void SetAccountId(string accountId)
	{
		mAgent.SetAccountId(accountId);
	}

    public void DebugMemory(bool isDebug)
    {
        mAgent.DebugMemory(isDebug);
    }

    public int GetCPUFreq()
    {
        return mAgent.GetCPUFreq();
    }
    
    public string GetMonitorBatteryState()
    {
        return mAgent.GetMonitorBatteryState();
    }

    public float GetRAM()
    {
        return mAgent.GetRAM();
    }
    
    public bool IsNotificationEnabled()
    {
        return mAgent.IsNotificationEnabled();
    }

    public void OpenUserCenter()
    {
        if (!mIsSDKLegal)
            return;

        mAgent.OpenUserCenter();
    }
    
    public void OpenUserQuestion()
    {
        if (!mIsSDKLegal)
            return;

        // PlatformID is set by UserInfoCallback; for any value other than 2 the call is ignored.
        if ( this.PlatformID == 2 )
        {
            mAgent.OpenUserQuestion();
        }
    }

	public void CheckMustPermissions(PermissionsState state)
	{
		if (!mIsSDKLegal)
			return;
		
		mAgent.CheckMustPermissions(state);
	}

	/// <summary>
	/// Quote and tag default to empty strings and are passed to the agent as given.
	/// </summary>
	public void SharePicturesToFacebook(string picturesPath, string shareQuote = "", string shareTag = "")
	{
		if (!mIsSDKLegal)
			return;

		mAgent.SharePicturesToFacebook(picturesPath, shareQuote, shareTag);
	}

	public void ShareURLToFacebook(string shareContentURL, string shareQuote = "", string shareTag = "")
	{
		if (!mIsSDKLegal)
			return;
		
		mAgent.ShareURLToFacebook(shareContentURL, shareQuote, shareTag);
	}
}
}

/// <summary>
/// Receives SDK messages on the PlatformSDKListener object and turns them into updates of the
/// linked PlatformSDK. SetSDK must run before any message is handled, since every handler reaches
/// the SDK through mSDK.
/// </summary>
class PlatformSDKCallback : MonoBehaviour
{
    /// <summary>
    /// Type prefixes that SDKCallbackUnity compares, case-sensitively, with the text before the
    /// first ':'.
    /// </summary>
    public const string CALL_BACK_TYPE_LOGIN = "login_result";
	public const string CALL_BACK_TYPE_LOGOUT = "logout_result";
	public const string CALL_BACK_TYPE_LOGCANCEL = "logcancel_result";
    public const string CALL_BACK_TYPE_USERINFO = "userinfo_result";
    public const string CALL_BACK_KEYCODE_BACK = "keycode_back";
    public const string CALL_BACK_BATTERY_RECEIVER = "battery_receiver";
    public const string ALIYUN_UPLOAD = "aliyun_upload";
    public const string CALL_BACK_IS_SHOW_QR_CODE_SCAN = "isShowQrCodeScan";
    public const string CALL_BACK_MEMORY = "memory";
    public const string CALL_BACK_ON_TRIM_MEMORY = "onTrimMemory";
    public const string CALL_BACK_ON_LOW_MEMORY = "onLowMemory";
	public const string CALL_BACK_173_INFO = "onShowSDKInfo";
	public const string Call_BACK_KEYBOARD_RESULT = "keyboard_result";

	/// <summary>
	/// SUCCESS is the value LogcancelCallback hands to LuaCallback_Logcancel.
	/// </summary>
	public const string SUCCESS = "success";
	public const string FAILED = "failed";

	private static PlatformSDKCallback m_Instance;
	public static PlatformSDKCallback Instance()
	{
		if (m_Instance == null)
		{
            m_Instance = new PlatformSDKCallback();
		}
		return m_Instance;
	}
	
	private PlatformSDK mSDK;
	public void SetSDK(PlatformSDK sdk)
	{
		mSDK = sdk;
	}

	public void SDKCallbackUnity(string param)
	{
		// logType is used only for the log lines; dispatch uses type below, which can differ
		// because RemoveEmptyEntries drops an empty leading part, so ":x=1" logs "" but dispatches
		// "x=1".
		string logType = param.Split(':')[0];
		Debug.Log("SDK回调信息：" + logType);
		mSDK.LogPhone("C# SDKCallbackUnity type = " + logType);
		// "battery_receiver:battery=80" gives type "battery_receiver" and the map {battery: 80}.
		// Only the first ':' separates type from payload, so later ':' characters stay in the payload.
		string[] typeAndPayload = param.Split(new char[] {':'}, 2, StringSplitOptions.RemoveEmptyEntries);
		string type = typeAndPayload[0];

		// Stays null when nothing follows the first ':', as for "onLowMemory" or "onLowMemory:";
		// handlers that read keys need a payload.
		Dictionary<string, string> mapParam = null;
		if(typeAndPayload.Length > 1)
		{
            mapParam = new Dictionary<string, string>();
			// Pairs are split on every ',', so a value cannot contain a comma: "msg=a,b" leaves a
			// piece "b" with no '='.
			string[] token = typeAndPayload[1].Split(',');
			foreach (string str in token)
			{
                // A pair without '=' throws IndexOutOfRangeException. For "a=b=c" the value is
                // "b=c". A repeated key makes Add throw.
                string[] keyValue = str.Split(new char[] {'='}, 2);
				mapParam.Add(keyValue[0],keyValue[1]);
			}
		}

		// Unknown types reach default and are ignored after the logging above.
		switch (type)
		{
		case CALL_BACK_TYPE_LOGIN:
			LoginCallback(mapParam);
			break;
		case CALL_BACK_TYPE_LOGOUT:
			LogoutCallback(mapParam);
			break;
		case CALL_BACK_TYPE_LOGCANCEL:
			LogcancelCallback(mapParam);
			break;
		case CALL_BACK_TYPE_USERINFO:
			UserInfoCallback(mapParam);
			break;
        case CALL_BACK_KEYCODE_BACK:
            KeycodeBackCallback(mapParam);
            break;
        case CALL_BACK_BATTERY_RECEIVER:
            BatteryCallback(mapParam);
            break;
        case ALIYUN_UPLOAD:
            UploadFile(mapParam);
            break;
        case CALL_BACK_IS_SHOW_QR_CODE_SCAN:
            IsShowQrCodeScan(mapParam);
            break;
        case CALL_BACK_MEMORY:
            SyncMemory(mapParam);
            break;
        case CALL_BACK_ON_TRIM_MEMORY:
            OnTrimMemory(mapParam);
            break;
        case CALL_BACK_ON_LOW_MEMORY:
            OnLowMemory(mapParam);
            break;
		case CALL_BACK_173_INFO:
			OnShowSDKInfo(mapParam);
			break;
		case Call_BACK_KEYBOARD_RESULT:
			KeyboardChange(mapParam);
			break;

        default:
			break;
		}
	}

	/// <summary>
	/// Success is decided only by the presence of userId; on that branch token, password, msg and
	/// logintype must all be present, or the indexer throws KeyNotFoundException before any
	/// delegate runs.
	/// </summary>
	public void LoginCallback(Dictionary<string, string> param)
	{
		string userId = string.Empty;
		if (param.TryGetValue("userId", out userId))
		{
			string token = param["token"];
			string password = param["password"];
			string msg = param["msg"];
			string logintype = param["logintype"];
			//登录成功
			mSDK.LogEventOnlyName("GetSDKToken", 1);
			mSDK.LogPhone("C# Login() Success!! msg = " + msg);
			// Lua gets the login first and then the three Userinfo calls; their fields come from
			// an earlier userinfo_result and are still empty if none has arrived.
			if (mSDK.LuaCallback_Login != null)
				mSDK.LuaCallback_Login (userId, password, token, msg);
			if (mSDK.LuaCallback_Userinfo != null)
				mSDK.LuaCallback_Userinfo (mSDK.ChannelId, mSDK.ChannelName, mSDK.PushDeviceId, mSDK.Idfa);
			if (mSDK.LuaCallback_Userinfo2 != null)
				mSDK.LuaCallback_Userinfo2 (mSDK.DeviceModel, mSDK.VersionRelease, mSDK.Ram, mSDK.Mac);
			if (mSDK.LuaCallback_Userinfo3 != null)
				mSDK.LuaCallback_Userinfo3 (mSDK.DeviceType, string.Empty, mSDK.Os, mSDK.SubChannelId);
		}
		else
		{
			//登录失败
			string msg = param["msg"];
			// TryGetValue has left userId null here, so LuaCallback_Login receives null, two empty
			// strings and msg.
			mSDK.LogPhone("OneSDKCallback Login() Failed!! msg = " + msg);

			if (mSDK.LuaCallback_Login != null)
				mSDK.LuaCallback_Login(userId, string.Empty, string.Empty, msg);

		}
	}
	
	/// <summary>
	/// A logout_result without a result key throws; otherwise result is passed on unchanged.
	/// </summary>
	public void LogoutCallback(Dictionary<string, string> param)
	{
		string result = param["result"];
		if (mSDK.LuaCallback_Logout != null)
			mSDK.LuaCallback_Logout (result);
	}

	public void LogcancelCallback(Dictionary<string, string> param)
	{
		if (mSDK.LuaCallback_Logcancel != null)
			mSDK.LuaCallback_Logcancel (SUCCESS);
	}

	/// <summary>
	/// Every key except idfa is required; a missing key throws KeyNotFoundException, and fields
	/// assigned before it keep their new values.
	/// </summary>
	public void UserInfoCallback(Dictionary<string, string> param)
	{
		//玩家游戏账号的渠道信息
		mSDK.ChannelId 		= param["channelId"];
		mSDK.SubChannelId	= param["subChannelId"];
		mSDK.ChannelName 	= param["channelName"];
		mSDK.PushDeviceId 	= param["pushDeviceId"];
		mSDK.DeviceModel 	= param["DeviceModel"];
		mSDK.VersionRelease = param["VersionRelease"];
		mSDK.Ram 			= param["Ram"];
        // int.Parse throws FormatException on non-numeric text, again after the earlier fields are
        // already updated.
        mSDK.PlatformID     = int.Parse(param["PlatformID"]);
        mSDK.PlatformSubID = int.Parse(param["PlatformSubID"]);
        mSDK.Mac 			= param["Mac"];
		// Hyphen-separated MAC text becomes colon-separated, for example "AA-BB-CC" becomes
		// "AA:BB:CC".
		mSDK.Mac = mSDK.Mac.Replace ("-", ":");
		// Without an idfa key any earlier value is cleared to empty rather than kept.
		if (param.ContainsKey ("idfa")) {
			mSDK.Idfa = param["idfa"];
		} else {
			mSDK.Idfa = string.Empty;
		}
	}
    //android返回按钮监听
    public void KeycodeBackCallback(Dictionary<string, string> param)
    {
        if (mSDK.LuaCallback_KeycodeBack != null)
            mSDK.LuaCallback_KeycodeBack();
    }
    //监听电量回调
    public void BatteryCallback(Dictionary<string, string> param)
    {
        // The battery level is forwarded as text, unparsed.
        string battery = param["battery"];
        if (mSDK.LuaCallback_BatteryReceiver != null)
            mSDK.LuaCallback_BatteryReceiver(battery);
    }

    /// <summary>
    /// If result does not parse as an int, Callback_UploadFile is not called at all; otherwise the
    /// number is cast straight to OssAssistErrorCode, so result=0 becomes the enum value 0.
    /// </summary>
    public void UploadFile(Dictionary<string, string> param)
    {
        mSDK.LogPhone("OneSDKCallback UploadFile");
        string key = param["key"];
        string result = param["result"];

        int code = 0;
        if(int.TryParse(result, out code))
        {
            if (mSDK.Callback_UploadFile != null)
                mSDK.Callback_UploadFile(key, (OssAssistErrorCode)code);
        }
    }

    public void IsShowQrCodeScan(Dictionary<string, string> param)
    {
        string result = param["result"];
        // Only the exact lowercase text "true" starts ScanBusiness, which still checks IsSDKLegal
        // itself.
        if(result == "true")
        {
            mSDK.ScanBusiness();
        }
    }

    public void SyncMemory(Dictionary<string, string> param)
    {
        // The three memory figures are forwarded as text in the order USS, RSS, PSS, with an empty
        // fourth argument.
        string USS = param["USS"];
        string RSS = param["RSS"];
        string PSS = param["PSS"];
        if(mSDK.LuaCallback_Memory != null)
            mSDK.LuaCallback_Memory(USS, RSS, PSS, string.Empty);
    }

    public void OnTrimMemory(Dictionary<string, string> param)
    {
        // level is forwarded as text.
        string level = param["level"];
        if (mSDK.LuaCallback_OnTrimMemory != null)
            mSDK.LuaCallback_OnTrimMemory(level);
    }

    public void OnLowMemory(Dictionary<string, string> param)
    {
        if (mSDK.LuaCallback_OnLowMemory != null)
            mSDK.LuaCallback_OnLowMemory();
    }

	public void KeyboardChange(Dictionary<string,string> param)
	{
		// Both keys are required even for hide=false. With hide=true, height must parse as an int,
		// so "hide=true,height=540" gives (true, 540); hide=false always sends 0, other text is
		// only logged, and nothing is parsed when the delegate is null.
		string hide = param["hide"];
		string height = param["height"];
		if (mSDK.LuaCallback_OnKeyBoardChange != null) {
			if (hide.Equals("true"))
				mSDK.LuaCallback_OnKeyBoardChange(true,int.Parse(height));
			else if (hide.Equals("false"))
				mSDK.LuaCallback_OnKeyBoardChange(false,0);
			else
				UnityEngine.Debug.Log("KeyboardChange Unknown callback!");
		}
	}

    /// <summary>
    /// Reached from the onShowSDKInfo type; key and info go to Lua as given.
    /// </summary>
    public void OnShowSDKInfo(Dictionary<string, string> param)
    {
        string key = param["key"];
        string info = param["info"];
        if (mSDK.LuaCallback_OnShowSDKInfo != null)
            mSDK.LuaCallback_OnShowSDKInfo(key, info);
    }
    

    /// <summary>
    /// Takes the raw string unchanged and is not reached from the switch in SDKCallbackUnity;
    /// OnShowSDKArtist and OnShowSDKSchedule below work the same way.
    /// </summary>
    public void OnShowSDKRoomlist(string str)
    {
        // Logging goes through GetInstance while the delegate comes from mSDK; both are the same
        // object when this component was attached by Init.
        PlatformSDK.GetInstance().LogPhone("C# OnShowSDKRoomlist");
        if (mSDK.LuaCallback_OnShowSDKRoomlist != null)
            mSDK.LuaCallback_OnShowSDKRoomlist(str);
    }

    public void OnShowSDKArtist(string str)
    {
        PlatformSDK.GetInstance().LogPhone("C# OnShowSDKArtist");
        if (mSDK.LuaCallback_OnShowSDKArtist != null)
            mSDK.LuaCallback_OnShowSDKArtist(str);
    }

    public void OnShowSDKSchedule(string str)
    {
        PlatformSDK.GetInstance().LogPhone("C# OnShowSDKSchedule");
        if (mSDK.LuaCallback_OnShowSDKSchedule != null)
            mSDK.LuaCallback_OnShowSDKSchedule(str);
    }
}
