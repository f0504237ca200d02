// Stands in for the game's Android side (its activity with the platform SDK, camera and live-show plugins): it reads what the game called through AndroidJavaObject and answers by UnitySendMessage, as the Java code does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Aliyun.OSS;
using Aliyun.OSS.Common;
using Aliyun.OSS.Helper;
using UnityEngine;

namespace AndroidNative
{
	/// <summary>
	/// Runs beside the game like the Java side: a timer thread reads the calls recorded on
	/// "com.unity3d.player.UnityPlayer.currentActivity" and posts the answers to the main thread, where they
	/// reach the named object's method (SDKCallbackUnity on PlatformSDKListener, OnTakePhoto, ...). What the
	/// activity returns at once (Call&lt;T&gt;) stays the Unity stand-in's default.
	/// </summary>
	public static class GameActivity
	{
		const string Activity = "com.unity3d.player.UnityPlayer.currentActivity.";

		/// <summary>The account the stand-in SDK logs in.</summary>
		public static string UserId = "standin-user";

		static int seen;
		static Timer timer;
		static string ossId, ossSecret, ossEndpoint, ossToken;

		[ModuleInitializer]
		internal static void Start()
		{
			timer = new Timer(_ => Poll(), null, 20, 20);
		}

		static void Poll()
		{
			string[] calls = AndroidJavaObject.RecordedCallsFrom(seen);
			seen += calls.Length;
			foreach (string call in calls)
			{
				if (!call.StartsWith(Activity, StringComparison.Ordinal)) continue;
				int open = call.IndexOf('(');
				string method = call.Substring(Activity.Length, open - Activity.Length);
				string inner = call.Substring(open + 1, call.Length - open - 2);
				string[] args = inner.Length == 0 ? new string[0] : inner.Split(", ");
				try { Answer(method, args); } catch (Exception e) { Debug.LogException(e); }
			}
		}

		/// <summary>UnitySendMessage: the object's method is called with the text on the main thread.</summary>
		static void Send(string objectName, string method, string text)
			=> EngineLoop.Post(() => GameObject.Find(objectName)?.SendMessage(method, text));

		static void Sdk(string text) => Send("PlatformSDKListener", "SDKCallbackUnity", text);

		static void Answer(string method, string[] a)
		{
			switch (method)
			{
				case "Init":
					Sdk("userinfo_result:channelId=1,subChannelId=0,channelName=standin,pushDeviceId=" + SystemInfo.deviceUniqueIdentifier
						+ ",DeviceModel=standin,VersionRelease=" + Environment.OSVersion.Version + ",Ram=" + SystemInfo.systemMemorySize
						+ ",PlatformID=1,PlatformSubID=0,Mac=00-00-00-00-00-00");
					break;
				case "Login":
					Sdk("login_result:userId=" + UserId + ",token=" + Guid.NewGuid().ToString("N") + ",password=,msg=success,logintype=0");
					break;
				case "Logout": Sdk("logout_result:result=success"); break;
				case "IsShowQrCodeScan": Sdk("isShowQrCodeScan:result=false"); break;
				case "RegisterBattery":
					Sdk("battery_receiver:battery=" + (SystemInfo.batteryLevel >= 0 ? (int)(SystemInfo.batteryLevel * 100) : 100));
					break;
				case "DebugMemory":
					if (a.Length > 0 && a[0] == "True")
					{
						long kb = System.Diagnostics.Process.GetCurrentProcess().WorkingSet64 / 1024;
						Sdk("memory:USS=" + kb + ",RSS=" + kb + ",PSS=" + kb);
					}
					break;
				case "InitAliYunByData":
					ossId = a[0]; ossSecret = a[1]; ossEndpoint = a[2]; ossToken = a.Length > 3 && a[3].Length > 0 ? a[3] : null;
					break;
				case "UpLoadFileBucket": Upload(a[0], a[1], a[2]); break;
				case "UploadFile": Upload("rgtest", a[0], a[1]); break;
				case "TakePicture":
					// (path, name, capture, clipsize, maxSize, callback, object, logCallback): no camera is here, so the picture is grey.
					EngineLoop.Post(() =>
					{
						var tex = new Texture2D(64, 64);
						Color[] grey = new Color[64 * 64];
						for (int i = 0; i < grey.Length; i++) grey[i] = Color.grey;
						tex.SetPixels(grey);
						Directory.CreateDirectory(a[0]);
						File.WriteAllBytes(Path.Combine(a[0], a[1] + ".jpg"), tex.EncodeToJPG());
						GameObject.Find(a[6])?.SendMessage(a[5], a[1]);
					});
					break;
				case "TakeVideo":
					// (path, name, capture, callback, object, logCallback, ...): no camera records here; "0" is failure.
					Send(a[4], a[5], "no camera");
					Send(a[4], a[3], "0" + a[1]);
					break;
				case "getRoomList": Send("PlatformSDKListener", "OnShowSDKRoomlist", "[]"); break;
				case "getSchedule": Send("PlatformSDKListener", "OnShowSDKSchedule", "[]"); break;
				case "doStart":
				case "doStop":
					Sdk("onShowSDKInfo:key=" + method + ",info=ok");
					break;
			}
		}

		/// <summary>The SDK's own upload with the keys InitAliYunByData gave; the result is an OssAssistErrorCode.</summary>
		static void Upload(string bucket, string key, string path)
		{
			Task.Run(() =>
			{
				OssAssistErrorCode code = OssAssistErrorCode.OK;
				try
				{
					if (ossEndpoint == null) throw new OssException("no keys given");
					using (FileStream fs = File.OpenRead(path))
						new OssClient(new Uri(ossEndpoint), ossId, ossSecret, ossToken, new ClientConfiguration())
							.PutObject(new PutObjectRequest(bucket, key, fs, new ObjectMetadata { ContentLength = fs.Length }));
				}
				catch (OssException e) { code = e.ErrorCode == "SignatureDoesNotMatch" || e.ErrorCode == "AccessDenied" ? OssAssistErrorCode.PermissionDenied : OssAssistErrorCode.Other; }
				catch (IOException) { code = OssAssistErrorCode.ResNotFound; }
				Sdk("aliyun_upload:key=" + key + ",result=" + (int)code);
			});
		}
	}
}
