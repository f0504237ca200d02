using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace Utils
{
    /// <summary>
    /// One TCP connection to a server, each message framed by MsgFrame. Connecting and reading run on
    /// a background thread; what happens there (connected, failed, a message, dropped) is queued and
    /// handed out by Dispatch, on the thread that calls it (the main thread, from NetMod.Update),
    /// through the callbacks. Close ends the connection without OnClose; what a closed connection
    /// still had queued is dropped.
    /// </summary>
    public class NetClient
    {
        public Action OnConnect;
        public Action OnConnectFailed;
        public Action OnClose;
        public Action<SMsgData> OnMessage;

        private enum Kind { Connected, Failed, Message, Closed }

        private Link link;

        public bool IsConnected
        {
            get { Link l = link; return l != null && l.connected; }
        }

        public void Connect(string host, int port)
        {
            Close();
            Link l = link = new Link();
            new Thread(() => l.Run(host, port)) { IsBackground = true, Name = "net " + host + ":" + port }.Start();
        }

        /// <summary>Writes one frame; false when there is no connection or it broke (then OnClose follows).</summary>
        public bool Send(uint msgID, byte[] msgData)
        {
            Link l = link;
            if (l == null || !l.connected)
                return false;
            try
            {
                lock (l)
                    MsgFrame.Write(l.stream, msgID, msgData);
                return true;
            }
            catch (Exception)
            {
                l.Drop();
                return false;
            }
        }

        public void Close()
        {
            Link l = link;
            link = null;
            if (l != null)
                l.Shut();
        }

        public void Dispatch()
        {
            Link l = link;
            Kind kind;
            SMsgData data;
            // a callback may close or reconnect: then the rest of this connection's queue is dropped
            while (l != null && link == l && l.Take(out kind, out data))
            {
                switch (kind)
                {
                    case Kind.Connected:
                        if (OnConnect != null) OnConnect();
                        break;
                    case Kind.Message:
                        if (OnMessage != null) OnMessage(data);
                        break;
                    case Kind.Failed:
                        link = null;
                        if (OnConnectFailed != null) OnConnectFailed();
                        break;
                    case Kind.Closed:
                        link = null;
                        if (OnClose != null) OnClose();
                        break;
                }
            }
        }

        private class Link
        {
            public volatile bool connected;
            public NetworkStream stream;
            private TcpClient client;
            private int ended;
            private readonly Queue<KeyValuePair<Kind, SMsgData>> queue = new Queue<KeyValuePair<Kind, SMsgData>>();

            public void Run(string host, int port)
            {
                try
                {
                    client = new TcpClient();
                    client.NoDelay = true;
                    client.Connect(host, port);
                    stream = client.GetStream();
                }
                catch (Exception)
                {
                    if (Interlocked.Exchange(ref ended, 1) == 0)
                        Put(Kind.Failed, new SMsgData());
                    Shut();
                    return;
                }
                if (Volatile.Read(ref ended) != 0)
                {
                    client.Close();
                    return;
                }
                connected = true;
                Put(Kind.Connected, new SMsgData());
                try
                {
                    SMsgData data;
                    while (MsgFrame.Read(stream, out data))
                        Put(Kind.Message, data);
                }
                catch (Exception) { }
                Drop();
            }

            /// <summary>The connection ended by itself: queue Closed once and let the socket go.</summary>
            public void Drop()
            {
                if (Interlocked.Exchange(ref ended, 1) == 0)
                    Put(Kind.Closed, new SMsgData());
                Shut();
            }

            public void Shut()
            {
                connected = false;
                Interlocked.Exchange(ref ended, 1);
                TcpClient c = client;
                if (c != null)
                    c.Close();
            }

            private void Put(Kind kind, SMsgData data)
            {
                lock (queue)
                    queue.Enqueue(new KeyValuePair<Kind, SMsgData>(kind, data));
            }

            public bool Take(out Kind kind, out SMsgData data)
            {
                lock (queue)
                {
                    if (queue.Count == 0)
                    {
                        kind = Kind.Message;
                        data = new SMsgData();
                        return false;
                    }
                    KeyValuePair<Kind, SMsgData> e = queue.Dequeue();
                    kind = e.Key;
                    data = e.Value;
                    return true;
                }
            }
        }
    }
}
