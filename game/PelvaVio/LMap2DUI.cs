/*
 * Declares shared types for this namespace: a download callback, the stages of the game state,
 * serializable records for 2D map UI elements and map objects, SDK kinds and subtypes, panel
 * expansion directions, and permission request codes. The structs hold only public fields and
 * carry no logic, so Unity can serialize them.
 */
using System;
using UnityEngine;
using PelvaVio;
using LuaInterface;

namespace PelvaVio
{
	/// <summary>
	/// Passes a key along with an integer result code.
	/// </summary>
	public delegate void DownloadCallback( string key, int result );

	/// <summary>
	/// INIT is set to zero, and each later stage counts up by one, ending at DISCONNECT.
	/// </summary>
	public enum States
	{
		INIT	= 0,		    //初始化
		PRELOAD,			//资源预加载
		LOGIN,				//登录
		SWITCHACCOUNT,		//切换帐户
		CREATEROLE,			//创建角色
		NORMAL,				//普通状态，正常玩游戏
        DISCONNECT//断开

	};

	public enum MAP2D_UI_TYPE
	{
		Button	=	0,
	}

	[Serializable]
	public struct SMap2DUIObject
	{
		[SerializeField]
		public int nMapPieceIndex;
		[SerializeField]
		public MAP2D_UI_TYPE eType;
		[SerializeField]
		public int nPosX;
		[SerializeField]
		public int nPosY;
		[SerializeField]
		public int nScale;
		[SerializeField]
		public int nWidth;
		[SerializeField]
		public int nHeight;
		[SerializeField]
		public string imgName;
		[SerializeField]
		public string textName;
		[SerializeField]
		public int nData;
		[SerializeField]
		public int nBtnAdventureX;
		[SerializeField]
		public int nBtnAdventureY;
	}

	/// <summary>
	/// Unknown is zero, so an unset SDKType defaults to it.
	/// </summary>
	public enum SDKType
	{
		Unknown = 0,
		One		= 1,
		BBGame	= 2,
	}

	public enum SDKSubType {
		Unknown = 0,
		CH		= 1,
		TW		= 2,
		HK		= 3,
	}

	[Serializable]
	public struct SMap2DObject
	{
		[SerializeField]
		public int nMapPieceIndex;
		[SerializeField]
		public string strResName;
		[SerializeField]
		public string strResPathName;
		[SerializeField]
		public int nPosX;
		[SerializeField]
		public int nPosY;
		[SerializeField]
		public int nAngle;
		[SerializeField]
		public int nScale;
	}

    internal enum PanelExpandDirection
    {
        Left,
        Right,
        Up,
        Down,
    }

    /// <summary>
    /// Request codes start at 1001 and rise by one for each permission.
    /// </summary>
    public enum PermissionsState
    {
        PERMISSIONS_REQUEST_READ_PHONE_STATE = 1001,
        PERMISSIONS_REQUEST_WRITE_EXTERNAL_STORAGE = 1002,
        PERMISSIONS_REQUEST_AUDIO = 1003,
        PERMISSIONS_REQUEST_CAMERA = 1004
    }
}
