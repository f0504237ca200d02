// Stands in for the game server: one TCP listener on 127.0.0.1 speaking the game's framing and messages.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using Utils;
using msg;

namespace Servers
{
    /// <summary>
    /// Accepts client connections and answers CSLogin with a successful SCLoginResult and CSPing with
    /// SCPing. Every other message is logged and left unanswered.
    /// </summary>
    public class GameServer
    {
        public const int DefaultPort = 7101;

        private TcpListener listener;

        /// <summary>The port listened on (the one given, or the one picked when 0 was given).</summary>
        public int Port { get; private set; }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine("game server on 127.0.0.1:" + Port);
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private static void Serve(TcpClient client)
        {
            EndPoint who = client.Client.RemoteEndPoint;
            Console.WriteLine("game: " + who + " connected");
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    SMsgData data;
                    while (MsgFrame.Read(stream, out data))
                    {
                        msg_base reply = Answer(data);
                        if (reply != null)
                            MsgFrame.Write(stream, reply);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("game: " + who + " " + e.Message);
            }
            Console.WriteLine("game: " + who + " closed");
        }

        private static msg_base Answer(SMsgData data)
        {
            MemoryStream body = new MemoryStream(data.msgData);
            switch ((int)data.msgID)
            {
                case MsgDef.CSLogin:
                    CSLogin login = Serializer.Deserialize<CSLogin>(body);
                    Console.WriteLine("game: CSLogin account=" + login.account + " version=" + login.version);
                    return new SCLoginResult { resultCode = 0 };
                case MsgDef.CSPing:
                    return new SCPing();
                default:
                    Console.WriteLine("game: message " + data.msgID + " (" + data.msgData.Length + " bytes) not answered");
                    return null;
            }
        }
    }
}
