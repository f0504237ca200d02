using System;
using System.IO;
using ProtoBuf;

namespace Utils
{
    /// <summary>
    /// How a message travels on the game-server connection, both ways: an 8-byte head, then the
    /// protobuf body that MsgParser.Parse reads.
    ///   bytes 0-3  body length, unsigned, big-endian (network order)
    ///   bytes 4-7  message id (MsgDef), unsigned, big-endian
    /// A message without fields (CSPing) is a bare head. The receiver gets the id and the body as an
    /// SMsgData and parses the body later, e.g. on the main thread.
    /// </summary>
    public static class MsgFrame
    {
        public const int HeadSize = 8;

        /// <summary>Serializes msg and writes it as one frame under its _msgid().</summary>
        public static void Write(Stream stream, msg_base msg)
        {
            MemoryStream body = new MemoryStream();
            Serializer.Serialize(body, msg);
            Write(stream, (uint)msg._msgid(), body.ToArray());
        }

        /// <summary>Writes an already encoded body (null for none) as one frame, in one Write call.</summary>
        public static void Write(Stream stream, uint msgID, byte[] msgData)
        {
            int len = msgData == null ? 0 : msgData.Length;
            byte[] frame = new byte[HeadSize + len];
            PutUInt(frame, 0, (uint)len);
            PutUInt(frame, 4, msgID);
            if (len > 0)
                Buffer.BlockCopy(msgData, 0, frame, HeadSize, len);
            stream.Write(frame, 0, frame.Length);
        }

        /// <summary>
        /// Blocks until one whole frame is read. Returns false when the stream ends cleanly before a
        /// head; a stream that ends inside a frame throws EndOfStreamException.
        /// </summary>
        public static bool Read(Stream stream, out SMsgData data)
        {
            data = new SMsgData();
            byte[] head = new byte[HeadSize];
            if (!Fill(stream, head))
                return false;
            data.msgID = GetUInt(head, 4);
            data.msgData = new byte[GetUInt(head, 0)];
            if (!Fill(stream, data.msgData) && data.msgData.Length > 0)
                throw new EndOfStreamException();
            return true;
        }

        // False only when the stream ends before the first byte.
        private static bool Fill(Stream stream, byte[] buf)
        {
            for (int got = 0; got < buf.Length; )
            {
                int n = stream.Read(buf, got, buf.Length - got);
                if (n <= 0)
                {
                    if (got == 0)
                        return false;
                    throw new EndOfStreamException();
                }
                got += n;
            }
            return true;
        }

        private static void PutUInt(byte[] buf, int at, uint value)
        {
            buf[at] = (byte)(value >> 24);
            buf[at + 1] = (byte)(value >> 16);
            buf[at + 2] = (byte)(value >> 8);
            buf[at + 3] = (byte)value;
        }

        private static uint GetUInt(byte[] buf, int at)
        {
            return (uint)(buf[at] << 24 | buf[at + 1] << 16 | buf[at + 2] << 8 | buf[at + 3]);
        }
    }
}
