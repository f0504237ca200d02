// Stands in for the YouMe IM (YIM) SDK's C# types that LuaYIM and the SDK fragments use: codes, zones, the message base and the listener interfaces.
using System.Collections.Generic;

namespace YIMEngine
{
	public enum ErrorCode
	{
		Success = 0,
		NotInit = 1,
		NotLogin = 2,
		ParamInvalid = 3,
		StatusError = 5,
		AlreadyLogin = 7,
		FileNotExist = 12,
		PTT_IsSpeeching = 2002,
		PTT_ConvertFileFailed = 2006,
	}

	public enum ServerZone
	{
		China = 0,
	}

	public enum MessageBodyType
	{
		Unknow = 0,
		TXT = 1,
		CustomMesssage = 2,
	}

	public class MessageInfoBase
	{
		public ulong RequestID { get; set; }
		public ChatType ChatType { get; set; }
		public string SenderID { get; set; }
		public string RecvID { get; set; }
		public MessageBodyType MessageType { get; set; }
		public uint CreateTime { get; set; }
	}

	public interface ChatRoomListen
	{
		void OnJoinRoom(ErrorCode errorcode, string strChatRoomID);
		void OnLeaveRoom(ErrorCode errorcode, string strChatRoomID);
		void OnLeaveAllRooms(ErrorCode errorcode);
		void OnUserJoinChatRoom(string strRoomID, string strUserID);
		void OnUserLeaveChatRoom(string strRoomID, string strUserID);
		void OnGetRoomMemberCount(ErrorCode errorcode, string strRoomID, uint count);
	}

	public interface DownloadListen
	{
		void OnDownload(ErrorCode errorcode, MessageInfoBase message, string strSavePath);
		void OnDownloadByUrl(ErrorCode errorcode, string strFromUrl, string strSavePath);
	}

	public interface MessageListen
	{
		void OnSendMessageStatus(ulong iRequestID, ErrorCode errorcode, uint sendTime, bool isForbidRoom, int reasonType, ulong forbidEndTime);
		void OnRecvMessage(MessageInfoBase message);
		void OnStopAudioSpeechStatus(ErrorCode errorcode, ulong iRequestID, string strDownloadURL, int iDuration, int iFileSize, string strLocalPath, string strText);
		void OnRecvNewMessage(ChatType chatType, string targetID);
	}

	/// <summary>Types the SDK's other listeners and its JSON layer name; nothing here reads their members.</summary>
	public class Notice { }
	public class GeographyLocation { }
	public class RelativeLocation { }
	public class HistoryMsg { }
	public class ForbiddenSpeakInfo { }
	public interface IJsonWrapper { }
}
