using LuaInterface;
using UnityEngine;
using Utils;

namespace PelvaVio
{
    /// <summary>
    /// The network as Lua sees it. Lua encodes and decodes the protobuf bodies itself: it sends an
    /// id with its bytes, and every message that arrives is handed to OnGetSocketBytes(id, bytes)
    /// on the main thread (NetMod.Update). The connection's events go to the functions of the table
    /// given to InitCS2Lua: OnConnect, OnDisConnect (the server dropped the connection; Lua answers
    /// with ReLogin), OnConnectFailed, OnCrossDisConnect. A connection closed from this side
    /// (DisConnect, NetMod.Disconnect) raises none.
    /// </summary>
    public class LuaMsgHandler
    {
        private static LuaMsgHandler instance;

        public static LuaMsgHandler GetInstance()
        {
            if (instance == null)
                instance = new LuaMsgHandler();
            return instance;
        }

        /// <summary>While false, what arrives is held back (in order) until it is true again.</summary>
        public bool isActive = true;

        /// <summary>Lua's receiver: (msgID, bytes).</summary>
        public LuaFunction OnGetSocketBytes;

        private LuaTable cs2lua;
        private LuaFunction crossOk;
        private LuaFunction crossFail;

        public void InitCS2Lua(LuaTable luaTable)
        {
            cs2lua = luaTable;
        }

        public void Connect(string host, int port)
        {
            NetMod net = NetMod.Instance;
            net.Handler = this;
            net.Game.OnConnect = OnConnect;
            net.Game.OnConnectFailed = OnConnectFailed;
            net.Game.OnClose = OnDisConnect;
            net.Game.OnMessage = Receive;
            net.Game.Connect(host, port);
        }

        public void DisConnect()
        {
            NetMod.Instance.Disconnect();
        }

        public void OnConnect()
        {
            Events.Net.OnConnect.SafeInvoke();
            CallLua("OnConnect");
        }

        public void OnDisConnect()
        {
            Events.Net.OnClose.SafeInvoke();
            CallLua("OnDisConnect");
        }

        public void OnConnectFailed()
        {
            CallLua("OnConnectFailed");
        }

        /// <summary>Opens the cross-server connection; onOk or onFail is called when it is known.</summary>
        public void CrossConnect(string host, int port, LuaFunction onOk, LuaFunction onFail)
        {
            crossOk = onOk;
            crossFail = onFail;
            NetMod net = NetMod.Instance;
            net.Handler = this;
            net.Cross.OnConnect = OnCrossConnect;
            net.Cross.OnConnectFailed = () => Call(crossFail);
            net.Cross.OnClose = OnCrossDisConnect;
            net.Cross.OnMessage = Receive;
            net.Cross.Connect(host, port);
        }

        public void OnCrossConnect()
        {
            Call(crossOk);
        }

        public void OnCrossDisConnect()
        {
            CallLua("OnCrossDisConnect");
        }

        /// <summary>Hands a message to Lua as if it had arrived.</summary>
        public void CallMsg(uint msgID, byte[] msgData)
        {
            if (OnGetSocketBytes == null)
                return;
            OnGetSocketBytes.BeginPCall();
            OnGetSocketBytes.Push(msgID);
            OnGetSocketBytes.Push(msgData ?? new byte[0]);
            OnGetSocketBytes.PCall();
            OnGetSocketBytes.EndPCall();
        }

        /// <summary>Sends on the cross-server connection while it is open, else on the game one.</summary>
        public void SendMessage(uint msgID, byte[] msgData)
        {
            NetClient client = NetMod.Instance.Cross.IsConnected ? NetMod.Instance.Cross : NetMod.Instance.Game;
            if (!client.Send(msgID, msgData))
                Debug.LogWarning("SendMessage " + msgID + ": not connected");
        }

        /// <summary>Back to the login: Functions.Net.Disconnect, then ReturnToLogin.</summary>
        public void ReLogin()
        {
            PlatformSDK.GetInstance().ReLogin();
        }

        public void LoginOut()
        {
            PlatformSDK.GetInstance().Logout();
        }

        private void Receive(SMsgData data)
        {
            try
            {
                CallMsg(data.msgID, data.msgData);
            }
            catch (LuaException e)
            {
                Debug.LogError("OnGetSocketBytes " + data.msgID + ": " + e.Message);
            }
        }

        private void CallLua(string name)
        {
            if (cs2lua == null)
                return;
            LuaFunction func = cs2lua.GetLuaFunction(name);
            Call(func);
            if (func != null)
                func.Dispose();
        }

        private static void Call(LuaFunction func)
        {
            if (func == null)
                return;
            try
            {
                func.Call();
            }
            catch (LuaException e)
            {
                Debug.LogError("lua net callback: " + e.Message);
            }
        }
    }
}
