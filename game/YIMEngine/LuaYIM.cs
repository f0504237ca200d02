/*
 * Bridges an instant-messaging SDK reached through IMAPI to Lua. Lua calls the public methods,
 * which pass straight to imAPI and return its ErrorCode as an int. The SDK reports results through
 * the listener methods, which look up a named function in the registered Lua table and call it
 * through LuaClient with that table as the first argument. Init registers this one object as every
 * listener before it starts the SDK, and AddLuaTable must have run before any callback arrives,
 * since every forwarding handler reads imTable. Incoming text messages are not delivered at once:
 * they are queued and handed to Lua one per UpdateMessages call.
 */
using LuaInterface;
using UnityEngine;

namespace YIMEngine
{
    /// <summary>
    /// Adds a string body to MessageInfoBase; OnRecvMessage casts incoming TXT messages to this
    /// type to read Content.
    /// </summary>
    public class TextMessage:MessageInfoBase
    {
        private string strContent;

        public TextMessage()
        {

        }
        public string Content { get => strContent; set => strContent = value; }
    }
    /// <summary>
    /// Same shape as TextMessage but with the body held as raw bytes.
    /// </summary>
    public class CustomMessage : MessageInfoBase
    {
        private byte[] strContent;

        public CustomMessage()
        {

        }
        public byte[] Content { get => strContent; set => strContent = value; }
    }
}
namespace PelvaVio
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using YIMEngine;
    using LuaFunction = LuaInterface.LuaFunction;
    using LuaTable = LuaInterface.LuaTable;

    /// <summary>
    /// One instance serves as all five listener kinds, so every SDK event reaches the same object
    /// and shares its imTable and message queue.
    /// </summary>
    public class LuaYIM :  LoginListen, ChatRoomListen, DownloadListen, AudioPlayListen, MessageListen
    {
        /// <summary>
        /// Created on the first GetInstance call and reused after that.
        /// </summary>
        private static LuaYIM luaYIM;
        private IMAPI imAPI;
        /// <summary>
        /// Source of the callback functions looked up by name, and passed as the first argument of
        /// each call.
        /// </summary>
        private LuaTable imTable;//lua table, transfer to c#
        /// <summary>
        /// Messages wait here first in, first out until UpdateMessages hands them to Lua.
        /// </summary>
        private List<TextMessage> textMessages;//消息队列
        /// <summary>
        /// Looked up on first delivery; if the lookup gives null, the next delivery tries again.
        /// </summary>
        private LuaFunction onRecvMessage;//接收消息lua回调
        public LuaYIM()
        {
            imAPI = IMAPI.Instance();
            textMessages = new List<TextMessage>();
        }
        public static LuaYIM GetInstance()
        {
            if (luaYIM == null)
            {
                luaYIM = new LuaYIM();
            }
            return luaYIM;
        }
        public void SetServerZone(ServerZone zone)
        {
            imAPI.SetServerZone(zone);
        }
        public void SetSpeechLanguage(int language)
        {
            // Lua passes a plain number, which is cast straight to the SpeechLanguage enum with no
            // range check.
            imAPI.SetSpeechRecognizeLanguage((SpeechLanguage)language);
        }
        public int Init(string strAppKey, string strSecrect, ServerZone serverZone)
        {
            // Listeners are set before imAPI.Init so that no event raised during or just after
            // start-up is missed.
            imAPI.SetLoginListen(this);
            imAPI.SetMessageListen(this);
            imAPI.SetChatRoomListen(this);
            imAPI.SetDownloadListen(this);
            imAPI.SetAudioPlayListen(this);
            int result = (int)imAPI.Init(strAppKey, strSecrect, serverZone);
            return result;
        }
        public void UnInit()
        {

        }
        public void AddLuaTable(LuaTable luatable)
        {
            this.imTable = luatable;
        }

        public int Login(string strYouMeID, string strPasswd, string strToken)
        {
            // The returned code only reports whether the request was accepted; the outcome arrives
            // later in OnLogin.
            int result = (int)imAPI.Login(strYouMeID, strPasswd, strToken);
            return result;
        }

        public void OnLogin(ErrorCode errorcode, string strYouMeID)
        {
            Debug.Log("C#登录成功");
            // If the table has no OnLoginResult function, the event is dropped without any
            // message.
            LuaFunction fun = imTable.GetLuaFunction("OnLoginResult");
            if (fun != null)
            {
                LuaClient.Instance.CallLuaFunction(fun, imTable, (int)errorcode, strYouMeID);
            }
        }

        public int Logout()
        {
            int result = (int)imAPI.Logout();
            return result;
        }

        public void OnLogout()
        {
        }

        public int JoinChatRoom(string strChatRoomID)
        {
            int result = (int)imAPI.JoinChatRoom(strChatRoomID);
            return result;
        }

        public void OnJoinRoom(ErrorCode errorcode, string strChatRoomID)
        {
            // Reached through the explicit ChatRoomListen.OnJoinRoom below.
            LuaFunction fun = imTable.GetLuaFunction("OnJoinRoomResult");
            if (fun != null)
            {
                LuaClient.Instance.CallLuaFunction(fun, imTable, (int)errorcode, strChatRoomID);
            }
        }

        public int LeaveChatRoom(string strChatRoomID)
        {
            int result = (int)imAPI.LeaveChatRoom(strChatRoomID);
            return result;
        }

        public void OnLeaveRoom(ErrorCode errorcode, string strChatRoomID)
        {
            // Reached through the explicit ChatRoomListen.OnLeaveRoom below.
            LuaFunction fun = imTable.GetLuaFunction("OnLeaveRoomResult");
            if (fun != null)
            {
                LuaClient.Instance.CallLuaFunction(fun, imTable, (int)errorcode, strChatRoomID);
            }
        }

        public void OnUserJoinChatRoom(string strRoomID, string strUserID)
        {
        }

        public void OnUserLeaveChatRoom(string strRoomID, string strUserID)
        {
        }

        public void OnGetRoomMemberCount(ErrorCode errorcode, string strRoomID, uint count)
        {
        }

        public void SetAudioCachePath(string cachePath)
        {
            imAPI.SetAudioCachePath(cachePath);
        }

        /// <summary>
        /// Asks for the audio permission first, then returns the code and the request ID as one
        /// comma-joined string; for example, code 0 and request ID 42 give "0,42", which Lua has to
        /// split.
        /// </summary>
        public string StartAudioSpeech(bool translate)
        {
            Debug.Log("C#开始录制");
            PlatformSDK.GetInstance().CheckMustPermissions(PermissionsState.PERMISSIONS_REQUEST_AUDIO);
            // Filled in by the SDK through the ref argument.
            ulong requestId = 0;
            Int32 result = (Int32)imAPI.StartAudioSpeech(ref requestId, translate);
            return (result + "," + requestId);
        }

        public int StopAudioSpeech()
        {
            Debug.Log("C#停止录制");
            int result = (int)imAPI.StopAudioSpeech();
            return result;
        }

        public int CancleAudioMessage()
        {
            int result = (int)imAPI.CancleAudioMessage();
            return result;
        }

        /// <summary>
        /// Final result of a recording started by StartAudioSpeech, with the upload URL, duration,
        /// size, local file and any recognized text.
        /// </summary>
        public void OnStopAudioSpeechStatus(ErrorCode errorcode, ulong iRequestID, string strDownloadURL, int iDuration, int iFileSize, string strLocalPath, string strText)
        {
            Debug.Log("C# 停止录制回调通知");
            LuaFunction fun = imTable.GetLuaFunction("OnStopAudioSpeechStatusResult");
            if (fun != null)
            {
                // The request ID goes out as a string, the same form StartAudioSpeech used, so Lua
                // can match the two.
                LuaClient.Instance.CallLuaFunction(fun, imTable, (int)errorcode, iRequestID.ToString(), strDownloadURL, iDuration, iFileSize, strLocalPath, strText);
            }
        }

        public int DownloadFileByUrl(string strFromUrl, string strSavePath)
        {
            int result = (int)imAPI.DownloadFileByUrl(strFromUrl, strSavePath);
            return result;
        }

        public void OnDownloadByUrl(ErrorCode errorcode, string strFromUrl, string strSavePath)
        {
            LuaFunction fun = imTable.GetLuaFunction("OnDownloadByUrlResult");
            if (fun != null)
            {
                LuaClient.Instance.CallLuaFunction(fun, imTable, (int)errorcode, strFromUrl, strSavePath);
            }
        }

        public int ConvertAMRToWav(string amrFilePath, string wavFielPath)
        {
            int result = (int)imAPI.ConvertAMRToWav(amrFilePath, wavFielPath);
            return result;
        }

        public int StartPlayAudio(string path)
        {
            int result = (int)imAPI.StartPlayAudio(path);
            return result;
        }

        /// <summary>
        /// Only the path is forwarded; errorcode is not passed to Lua.
        /// </summary>
        public void OnPlayCompletion(ErrorCode errorcode, string path)
        {
            LuaFunction fun = imTable.GetLuaFunction("OnPlayCompletionResult");
            if (fun != null)
            {
                LuaClient.Instance.CallLuaFunction(fun, imTable, path);
            }
        }

        public int StopPlayAudio()
        {
            int result = (int)imAPI.StopPlayAudio();
            return result;
        }

        public bool IsPlaying()
        {
            bool result = imAPI.IsPlaying();
            return result;
        }

        public void SetVolume(float volume)
        {
            imAPI.SetVolume(volume);
        }

        /// <summary>
        /// These handlers and the empty ones that follow take the events but pass nothing to Lua.
        /// </summary>
        public void OnGetMicrophoneStatus(AudioDeviceStatus status)
        {
        }

        public void OnDownload(ErrorCode errorcode, MessageInfoBase message, string strSavePath)
        {
        }

        public void OnSendMessageStatus(ulong iRequestID, ErrorCode errorcode, bool isForbidRoom, int reasonType, ulong forbidEndTime)
        {
        }

        /// <summary>
        /// Lua gives chatType as a number, which is cast to ChatType; the request ID the SDK fills
        /// in is not returned.
        /// </summary>
        public int SendTextMessage(string strRecvID, int chatType, string strContent)
        {
            ulong reqId = 0;
            ErrorCode result = imAPI.SendTextMessage(strRecvID, (ChatType)chatType, strContent, ref reqId);
            return (int)result;
        }

        /// <summary>
        /// Does no Lua work here; messages wait in the queue until the next UpdateMessages call.
        /// Message types other than TXT are logged and dropped.
        /// </summary>
        public void OnRecvMessage(MessageInfoBase message)
        {
            if (message.MessageType == MessageBodyType.TXT)
            {
                // The cast relies on the SDK sending TextMessage objects for TXT messages.
                TextMessage msg = (TextMessage)message;
                textMessages.Add(msg);
            }
            else
            {
                Debug.Log("其他主播聊天格式暂时不支持");
            }

        }
        /// <summary>
        /// 更新消息队列
        /// </summary>
        public void UpdateMessages()
        {
            // Delivers at most one message per call, so three queued messages need three calls to
            // clear.
            if (textMessages.Count > 0)
            {
                OnRecvMessageToLua();
            }
        }
        private void OnRecvMessageToLua()
        {
            if (onRecvMessage == null)
            {
                onRecvMessage = imTable.GetLuaFunction("OnRecvMessage");
            }
            TextMessage msg = textMessages[0];
            // Removed before the Lua call, so the message is gone even when no OnRecvMessage
            // function exists.
            textMessages.RemoveAt(0);
            if (onRecvMessage != null)
            {
                // ChatType is sent as an int, followed by sender, receiver and text.
                LuaClient.Instance.CallLuaFunction(onRecvMessage, imTable, (int)msg.ChatType, msg.SenderID, msg.RecvID, msg.Content);
            }

        }
        public void OnStartSendAudioMessage(ulong iRequestID, ErrorCode errorcode, string strText, string strAudioPath, int iDuration)
        {
        }

        public void OnSendAudioMessageStatus(ulong iRequestID, ErrorCode errorcode, string strText, string strAudioPath, int iDuration, bool isForbidRoom, int reasonType, ulong forbidEndTime)
        {
        }
        public void OnQueryHistoryMessage(ErrorCode errorcode, string targetID, int remain, List<HistoryMsg> messageList)
        {
        }

        public void OnQueryRoomHistoryMessageFromServer(ErrorCode errorcode, string roomID, int remain, List<MessageInfoBase> messageList)
        {
        }

        public void OnQuerySessionHistoryMsgFromServer(ErrorCode errorcode, string userID, List<MessageInfoBase> messageList)
        {
        }

        public void OnRecvNewMessage(ChatType chatType, string targetID)
        {
        }

        public void OnAccusationResultNotify(AccusationDealResult result, string userID, uint accusationTime)
        {
        }

        public void OnGetForbiddenSpeakInfo(ErrorCode errorcode, List<ForbiddenSpeakInfo> forbiddenSpeakList)
        {
        }

        public void OnGetRecognizeSpeechText(ulong iRequestID, ErrorCode errorcode, string text)
        {
        }

        public void OnBlockUser(ErrorCode errorcode, string userID, bool block)
        {
        }

        public void OnUnBlockAllUser(ErrorCode errorcode)
        {
        }

        public void OnGetBlockUsers(ErrorCode errorcode, List<string> userList)
        {
        }

        public void OnRecordVolume(int volume)
        {
        }

        public void OnSendMessageStatus(ulong iRequestID, ErrorCode errorcode, uint sendTime, bool isForbidRoom, int reasonType, ulong forbidEndTime)
        {
        }

        public void OnSendAudioMessageStatus(ulong iRequestID, ErrorCode errorcode, string strText, string strAudioPath, int iDuration, uint sendTime, bool isForbidRoom, int reasonType, ulong forbidEndTime)
        {
        }
        /// <summary>
        /// Returns the audio folder under Unity's persistent data path, with a trailing slash, and
        /// creates it if it is missing.
        /// </summary>
        public string GetPersistentDataPath()
        {
            string persistentDataPath = Application.persistentDataPath + "/audio/";
            if (!Directory.Exists(persistentDataPath))
            {
                Directory.CreateDirectory(persistentDataPath);
            }
            return persistentDataPath;
        }
        /// <summary>
        /// Empties the audio folder but keeps the folder itself.
        /// </summary>
        public void ClearAudioCache()
        {
            DirectoryInfo dir = new DirectoryInfo(GetPersistentDataPath());
            FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
            foreach (FileSystemInfo i in fileinfo)
            {
                // Each entry has its own try, so one file that cannot be removed is logged and the
                // rest are still deleted.
                try
                {
                    if (i is DirectoryInfo)            //判断是否文件夹
                    {
                        DirectoryInfo subdir = new DirectoryInfo(i.FullName);
                        // Passing true removes the subfolder together with everything inside it.
                        subdir.Delete(true);          //删除子目录和文件
                    }
                    else
                    {
                        File.Delete(i.FullName);      //删除指定文件
                    }
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }
            }
        }
        /// <summary>
        /// Explicit interface implementations win over public methods of the same signature for
        /// calls made through ChatRoomListen, so the SDK's join and leave calls land here and are
        /// passed on to the public OnJoinRoom and OnLeaveRoom that forward to Lua.
        /// </summary>
        void ChatRoomListen.OnJoinRoom(ErrorCode errorcode, string strChatRoomID)
        {
            OnJoinRoom(errorcode, strChatRoomID);
        }

        void ChatRoomListen.OnLeaveRoom(ErrorCode errorcode, string strChatRoomID)
        {
            OnLeaveRoom(errorcode, strChatRoomID);
        }

        /// <summary>
        /// Leaving all rooms produces no Lua callback.
        /// </summary>
        void ChatRoomListen.OnLeaveAllRooms(ErrorCode errorcode)
        {
        }

        /// <summary>
        /// These explicit versions are what ChatRoomListen calls reach, and like the public methods
        /// of the same names above they do nothing.
        /// </summary>
        void ChatRoomListen.OnUserJoinChatRoom(string strRoomID, string strUserID)
        {
        }

        void ChatRoomListen.OnUserLeaveChatRoom(string strRoomID, string strUserID)
        {
        }

        void ChatRoomListen.OnGetRoomMemberCount(ErrorCode errorcode, string strRoomID, uint count)
        {
        }

        /// <summary>
        /// Being kicked off is not reported to Lua.
        /// </summary>
        public void OnKickOff()
        {
        }

        public void OnRecordVolumeChange(float volume)
        {
        }
    }
}
