/*
 * Encodes and decodes the length-prefixed frames exchanged with the game server. Write serializes
 * a Thrift message to bytes and puts the header in front of it. Read pulls one frame's header,
 * optional session and body off a stream, and Decode turns the body back into a message. Both
 * sides must agree on hasSession: requests carry a session field and responses do not.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport.Client;

namespace com.think.io
{
    /// <summary>
    /// The frames on the socket: a 4-byte big-endian length of the rest, a 4-byte type number,
    /// for requests the session id (2-byte length and UTF-8), then the Thrift binary body.
    /// </summary>
    public class Frame
    {
        public int type;
        public string sessionId;
        public byte[] body;

        public static void Write(Stream stream, int type, string sessionId, TBase message)
        {
            TMemoryBufferTransport buffer = new TMemoryBufferTransport(new TConfiguration());
            message.WriteAsync(new TBinaryProtocol(buffer), CancellationToken.None).GetAwaiter().GetResult();
            byte[] body = buffer.GetBuffer();
            byte[] session = sessionId == null ? null : Encoding.UTF8.GetBytes(sessionId);
            MemoryStream frame = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(frame);
            // The length counts everything after itself: for session "ab" and a 10-byte body it is
            // 4 + (2 + 2) + 10 = 18, so the whole frame is 22 bytes.
            writer.Write(BigEndian(4 + (session == null ? 0 : 2 + session.Length) + body.Length));
            writer.Write(BigEndian(type));
            if (session != null)
            {
                // The session byte count is written high byte first, then low byte.
                writer.Write((byte)(session.Length >> 8));
                writer.Write((byte)session.Length);
                writer.Write(session);
            }
            writer.Write(body);
            stream.Write(frame.ToArray(), 0, (int)frame.Length);
            stream.Flush();
        }

        /// <summary>
        /// Reads one frame, or returns null when the stream has ended.
        /// </summary>
        public static Frame Read(Stream stream, bool hasSession)
        {
            byte[] head = ReadFully(stream, 8);
            if (head == null)
            {
                return null;
            }
            Frame frame = new Frame();
            // The first int also counts the type, so subtracting 4 leaves session plus body; 18
            // gives 14, and a 2-byte session then leaves 10 for the body.
            int length = ToInt(head, 0) - 4;
            frame.type = ToInt(head, 4);
            if (hasSession)
            {
                byte[] size = ReadFully(stream, 2);
                int n = (size[0] << 8) | size[1];
                frame.sessionId = Encoding.UTF8.GetString(ReadFully(stream, n));
                length -= 2 + n;
            }
            frame.body = ReadFully(stream, length);
            return frame;
        }

        public void Decode(TBase message)
        {
            TMemoryBufferTransport buffer = new TMemoryBufferTransport(body, new TConfiguration());
            message.ReadAsync(new TBinaryProtocol(buffer), CancellationToken.None).GetAwaiter().GetResult();
        }

        static byte[] ReadFully(Stream stream, int n)
        {
            byte[] data = new byte[n];
            // Loops because Read may return fewer bytes than asked for; a zero or negative count
            // means the stream ended before n bytes arrived, and the bytes read so far are
            // dropped.
            int read = 0;
            while (read < n)
            {
                int r = stream.Read(data, read, n - read);
                if (r <= 0)
                {
                    return null;
                }
                read += r;
            }
            return data;
        }

        static int ToInt(byte[] b, int i)
        {
            return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
        }

        static byte[] BigEndian(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
