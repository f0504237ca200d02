/*
 * Declares the shared types of the YIMEngine API: an AudioPlayListen callback interface for
 * playback completion and microphone status, and enums for chat, district, accusation, friend,
 * audio device, codec, group, permission and file-type values. Most enums take implicit values
 * from 0 in declaration order; ChatType and DistrictLevel are the only ones with explicit numbers.
 */
using UnityEngine;
using System.Xml.Serialization;

namespace  YIMEngine
{
    /// <summary>
    /// Implementers receive an error code with the file path when playback completes, and a
    /// separate call reporting microphone device status.
    /// </summary>
    public interface AudioPlayListen
    {
        void OnPlayCompletion(ErrorCode errorcode, string path);
        void OnGetMicrophoneStatus(AudioDeviceStatus status);
    }

    public enum ChatType
    {
        Unknow = 0,         //未知的聊天消息类型
        PrivateChat = 1,    //私聊
        RoomChat = 2        //房间聊天
    }

    public enum DistrictLevel
    {
        DISTRICT_UNKNOW = 0,
        DISTRICT_COUNTRY = 1,
        DISTRICT_PROVINCE = 2,
        DISTRICT_CITY =	3,
        DISTRICT_COUNTY	= 4,
        DISTRICT_STREET	= 5
    }

    /// <summary>
    /// Condition is internal, unlike the other enums here.
    /// </summary>
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
    public enum AccusationDealResult
    {
        ACCUSATIONRESULT_IGNORE,
        ACCUSATIONRESULT_WARNING,
        ACCUSATIONRESULT_FROBIDDEN_SPEAK
}
    public enum AddFriendStatus
    {
       STATUS_ADD_SUCCESS,

       STATUS_ADD_FAILED,

       STATUS_WAIT_OTHER_VALIDATE,

       STATUS_WAIT_ME_VALIDATE
    }
    public enum AudioDeviceStatus
    {
        STATUS_AVAILABLE,
        STATUS_NO_AUTHORITY,
        STATUS_MUTE,
        STATUS_UNAVAILABLE
    }
    public enum CodingFormat
    {
        CODING_OPUS,

        CODING_AMR
    }
    public enum GroupEvent
    {
        Agree,
        Refuse
    }
    public enum GroupType
    {
        Group,
        ChatRoom
    }
    public enum IMUserBeAddPermission //被加为好友权限
    {
        NOT_ALLOW_ADD,//不允许任何人添加自己为好友
        NEED_VALIDATE,//需要验证消息
        NO_ADD_PERMISSION //允许任何人直接添加自己为好友
    }
    public enum IMUserFoundPermission //被查找权限
    {
        CAN_BE_FOUND,//允许搜到
        CAN_NOT_BE_FOUND//不允许被搜到
    }
    public enum FileType
    {
        FileType_Other,//其他类型
        FileType_Audio,//录音
        FileType_Image,//照片
        FileType_Video//视频
    }
    
}
