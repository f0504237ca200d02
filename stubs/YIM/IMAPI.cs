// Stands in for the YIM SDK's IMAPI and, behind it, the chat service: login, chat rooms, text messages sent back to the room, voice recorded as silent WAV files, downloads and playback by duration.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

namespace YIMEngine
{
	/// <summary>
	/// One client of a chat service held in this process. Calls answer at once with a code; the results come
	/// later through the listeners, on the main thread, from a "YIMEngine" object's Update, as the SDK's do.
	/// </summary>
	public class IMAPI
	{
		static IMAPI instance;
		public static IMAPI Instance() => instance ?? (instance = new IMAPI());

		/// <summary>Where the service keeps uploaded voice files (a folder on this machine).</summary>
		public static string ServiceFolder = Path.Combine(Path.GetTempPath(), "yim-standin");

		LoginListen loginListen; MessageListen messageListen; ChatRoomListen roomListen; DownloadListen downloadListen; AudioPlayListen playListen;
		bool inited;
		string user;
		readonly HashSet<string> rooms = new HashSet<string>();
		ulong lastRequestId;
		string audioCachePath;
		float volume = 1f;
		ServerZone zone;
		SpeechLanguage language;
		readonly Stopwatch clock = Stopwatch.StartNew();
		ulong recordingId; double recordingStart = -1;
		string playingPath; double playingEnd;
		readonly Queue<Action> callbacks = new Queue<Action>();
		Pump pump;

		class Pump : MonoBehaviour
		{
			internal IMAPI api;
			void Update() => api.Deliver();
		}

		void Deliver()
		{
			if (playingPath != null && clock.Elapsed.TotalSeconds >= playingEnd)
			{
				string path = playingPath;
				playingPath = null;
				playListen?.OnPlayCompletion(ErrorCode.Success, path);
			}
			while (true)
			{
				Action a;
				lock (callbacks) { if (callbacks.Count == 0) return; a = callbacks.Dequeue(); }
				try { a(); } catch (Exception e) { UnityEngine.Debug.LogException(e); }
			}
		}

		void Post(Action a) { lock (callbacks) callbacks.Enqueue(a); }

		/// <summary>Every call comes from the main thread: the object that delivers results is made there.</summary>
		ErrorCode Ready(bool needLogin)
		{
			if (pump == null)
			{
				var go = new GameObject("YIMEngine");
				UnityEngine.Object.DontDestroyOnLoad(go);
				pump = go.AddComponent<Pump>();
				pump.api = this;
			}
			if (!inited) return ErrorCode.NotInit;
			return needLogin && user == null ? ErrorCode.NotLogin : ErrorCode.Success;
		}

		public void SetLoginListen(LoginListen listen) => loginListen = listen;
		public void SetMessageListen(MessageListen listen) => messageListen = listen;
		public void SetChatRoomListen(ChatRoomListen listen) => roomListen = listen;
		public void SetDownloadListen(DownloadListen listen) => downloadListen = listen;
		public void SetAudioPlayListen(AudioPlayListen listen) => playListen = listen;
		public void SetServerZone(ServerZone serverZone) => zone = serverZone;
		public void SetSpeechRecognizeLanguage(SpeechLanguage speechLanguage) => language = speechLanguage;
		public void SetAudioCachePath(string cachePath) => audioCachePath = cachePath;
		public void SetVolume(float value) => volume = Mathf.Clamp01(value);

		public ErrorCode Init(string strAppKey, string strSecrect, ServerZone serverZone)
		{
			if (string.IsNullOrEmpty(strAppKey) || string.IsNullOrEmpty(strSecrect)) return ErrorCode.ParamInvalid;
			zone = serverZone;
			inited = true;
			return Ready(false);
		}

		public ErrorCode Login(string strYouMeID, string strPasswd, string strToken)
		{
			ErrorCode e = Ready(false);
			if (e != ErrorCode.Success) return e;
			if (user != null) return ErrorCode.AlreadyLogin;
			if (string.IsNullOrEmpty(strYouMeID)) return ErrorCode.ParamInvalid;
			user = strYouMeID;
			Post(() => loginListen?.OnLogin(ErrorCode.Success, strYouMeID));
			return ErrorCode.Success;
		}

		public ErrorCode Logout()
		{
			ErrorCode e = Ready(true);
			if (e != ErrorCode.Success) return e;
			user = null;
			rooms.Clear();
			Post(() => loginListen?.OnLogout());
			return ErrorCode.Success;
		}

		public ErrorCode JoinChatRoom(string strChatRoomID)
		{
			ErrorCode e = Ready(true);
			if (e != ErrorCode.Success) return e;
			if (string.IsNullOrEmpty(strChatRoomID)) return ErrorCode.ParamInvalid;
			rooms.Add(strChatRoomID);
			string me = user;
			Post(() => roomListen?.OnJoinRoom(ErrorCode.Success, strChatRoomID));
			Post(() => roomListen?.OnUserJoinChatRoom(strChatRoomID, me));
			return ErrorCode.Success;
		}

		public ErrorCode LeaveChatRoom(string strChatRoomID)
		{
			ErrorCode e = Ready(true);
			if (e != ErrorCode.Success) return e;
			if (!rooms.Remove(strChatRoomID)) return ErrorCode.StatusError;
			Post(() => roomListen?.OnLeaveRoom(ErrorCode.Success, strChatRoomID));
			return ErrorCode.Success;
		}

		/// <summary>A message to a room the user is in (or to the user) comes back to it as a TextMessage.</summary>
		public ErrorCode SendTextMessage(string strRecvID, ChatType chatType, string strContent, ref ulong iRequestID)
		{
			ErrorCode e = Ready(true);
			if (e != ErrorCode.Success) return e;
			if (string.IsNullOrEmpty(strRecvID) || strContent == null) return ErrorCode.ParamInvalid;
			ulong id = iRequestID = ++lastRequestId;
			uint now = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			Post(() => messageListen?.OnSendMessageStatus(id, ErrorCode.Success, now, false, 0, 0));
			if ((chatType == ChatType.RoomChat && rooms.Contains(strRecvID)) || (chatType == ChatType.PrivateChat && strRecvID == user))
			{
				var msg = new TextMessage { RequestID = id, ChatType = chatType, SenderID = user, RecvID = strRecvID, MessageType = MessageBodyType.TXT, Content = strContent, CreateTime = now };
				Post(() => messageListen?.OnRecvMessage(msg));
			}
			return ErrorCode.Success;
		}

		/// <summary>Starts recording; there is no microphone, so the recording is silence as long as it lasts.</summary>
		public ErrorCode StartAudioSpeech(ref ulong iRequestID, bool translate)
		{
			ErrorCode e = Ready(true);
			if (e != ErrorCode.Success) return e;
			if (recordingStart >= 0) return ErrorCode.PTT_IsSpeeching;
			recordingId = iRequestID = ++lastRequestId;
			recordingStart = clock.Elapsed.TotalSeconds;
			return ErrorCode.Success;
		}

		/// <summary>Ends the recording: a WAV in the audio cache, uploaded to the service, whose url comes back.</summary>
		public ErrorCode StopAudioSpeech()
		{
			ErrorCode e = Ready(true);
			if (e != ErrorCode.Success) return e;
			if (recordingStart < 0) return ErrorCode.StatusError;
			int seconds = Math.Max(1, (int)Math.Ceiling(clock.Elapsed.TotalSeconds - recordingStart));
			recordingStart = -1;
			ulong id = recordingId;
			string folder = audioCachePath ?? Path.Combine(Application.persistentDataPath, "audio");
			Directory.CreateDirectory(folder);
			Directory.CreateDirectory(ServiceFolder);
			string local = Path.Combine(folder, id + ".wav");
			File.WriteAllBytes(local, SilentWav(seconds));
			string uploaded = Path.Combine(ServiceFolder, Guid.NewGuid().ToString("N") + ".wav");
			File.Copy(local, uploaded);
			int size = (int)new FileInfo(local).Length;
			string url = new Uri(uploaded).AbsoluteUri;
			Post(() => messageListen?.OnStopAudioSpeechStatus(ErrorCode.Success, id, url, seconds, size, local, ""));
			return ErrorCode.Success;
		}

		public ErrorCode CancleAudioMessage()
		{
			ErrorCode e = Ready(true);
			if (e != ErrorCode.Success) return e;
			recordingStart = -1;
			return ErrorCode.Success;
		}

		/// <summary>Copies a file url, or fetches an http one, to the path on a worker; the result comes through DownloadListen.</summary>
		public ErrorCode DownloadFileByUrl(string strFromUrl, string strSavePath)
		{
			ErrorCode e = Ready(false);
			if (e != ErrorCode.Success) return e;
			Uri uri;
			if (!Uri.TryCreate(strFromUrl, UriKind.Absolute, out uri) || string.IsNullOrEmpty(strSavePath)) return ErrorCode.ParamInvalid;
			Task.Run(async () =>
			{
				ErrorCode result = ErrorCode.Success;
				try
				{
					string dir = Path.GetDirectoryName(Path.GetFullPath(strSavePath));
					Directory.CreateDirectory(dir);
					if (uri.IsFile) File.Copy(uri.LocalPath, strSavePath, true);
					else using (var http = new System.Net.Http.HttpClient()) File.WriteAllBytes(strSavePath, await http.GetByteArrayAsync(uri));
				}
				catch (Exception) { result = ErrorCode.FileNotExist; }
				Post(() => downloadListen?.OnDownloadByUrl(result, strFromUrl, strSavePath));
			});
			return ErrorCode.Success;
		}

		/// <summary>Recordings here are WAV already: a WAV source is copied, anything else cannot be converted.</summary>
		public ErrorCode ConvertAMRToWav(string amrFilePath, string wavFielPath)
		{
			if (!File.Exists(amrFilePath)) return ErrorCode.FileNotExist;
			byte[] data = File.ReadAllBytes(amrFilePath);
			if (data.Length < 12 || data[0] != 'R' || data[1] != 'I' || data[2] != 'F' || data[3] != 'F') return ErrorCode.PTT_ConvertFileFailed;
			File.WriteAllBytes(wavFielPath, data);
			return ErrorCode.Success;
		}

		/// <summary>"Plays" for the WAV's duration (no speaker); OnPlayCompletion follows then.</summary>
		public ErrorCode StartPlayAudio(string path)
		{
			Ready(false);
			if (!File.Exists(path)) return ErrorCode.FileNotExist;
			double seconds = 1;
			byte[] data = File.ReadAllBytes(path);
			if (data.Length >= 44 && data[0] == 'R')
			{
				int byteRate = BitConverter.ToInt32(data, 28);
				if (byteRate > 0) seconds = (data.Length - 44) / (double)byteRate;
			}
			playingPath = path;
			playingEnd = clock.Elapsed.TotalSeconds + seconds;
			return ErrorCode.Success;
		}

		public ErrorCode StopPlayAudio()
		{
			playingPath = null;
			return ErrorCode.Success;
		}

		public bool IsPlaying() => playingPath != null;

		/// <summary>8 kHz mono 16-bit silence.</summary>
		static byte[] SilentWav(int seconds)
		{
			int rate = 8000, bytes = rate * 2 * seconds;
			var ms = new MemoryStream();
			var w = new BinaryWriter(ms);
			w.Write("RIFF".ToCharArray()); w.Write(36 + bytes); w.Write("WAVEfmt ".ToCharArray());
			w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
			w.Write("data".ToCharArray()); w.Write(bytes); w.Write(new byte[bytes]);
			return ms.ToArray();
		}
	}
}
