// Stand-in for ET's model-side network: NetOuterComponent and Session over TCP (4-byte LE length, 2-byte LE opcode, protobuf body).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using UnityEngine;

namespace ETModel
{
    /// <summary>Opcode table from the [Message] attributes (and subclasses) of the message classes.</summary>
    public static class OpcodeTypes
    {
        static Dictionary<ushort, Type> types;
        static Dictionary<Type, ushort> opcodes;

        static void Build()
        {
            if (types != null) return;
            types = new Dictionary<ushort, Type>();
            opcodes = new Dictionary<Type, ushort>();
            foreach (var type in typeof(OpcodeTypes).Assembly.GetTypes())
            {
                var a = type.GetCustomAttribute<MessageAttribute>(false);
                if (a == null) continue;
                opcodes[type] = a.Opcode;
                if (types.TryGetValue(a.Opcode, out var other)) UnityEngine.Debug.LogWarning($"opcode {a.Opcode} on {other.Name} and {type.Name}");
                else types[a.Opcode] = type;
            }
        }

        public static ushort GetOpcode(Type type)
        {
            Build();
            return opcodes.TryGetValue(type, out var op) ? op : throw new ArgumentException("no [Message] opcode on " + type.Name);
        }

        public static Type GetType(ushort opcode)
        {
            Build();
            types.TryGetValue(opcode, out var type);
            return type;
        }
    }

    /// <summary>The wire packet: length of the rest (int32 LE), opcode (uint16 LE), protobuf bytes.</summary>
    public static class Packet
    {
        public static byte[] Encode(Google.Protobuf.IMessage message)
        {
            var ms = new MemoryStream();
            ms.Write(new byte[6], 0, 6);
            var output = new Google.Protobuf.CodedOutputStream(ms);
            message.WriteTo(output);
            output.Flush();
            var bytes = ms.ToArray();
            BinaryPrimitives.WriteInt32LittleEndian(bytes, bytes.Length - 4);
            BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(4), OpcodeTypes.GetOpcode(message.GetType()));
            return bytes;
        }

        /// <summary>Reads the next packet's body (opcode and message bytes); null at the end of the stream.</summary>
        public static byte[] Read(Stream stream)
        {
            var head = new byte[4];
            if (!ReadFull(stream, head, true)) return null;
            int length = BinaryPrimitives.ReadInt32LittleEndian(head);
            if (length < 2) throw new IOException("broken packet length " + length);
            var body = new byte[length];
            ReadFull(stream, body, false);
            return body;
        }

        static bool ReadFull(Stream stream, byte[] buffer, bool endAllowed)
        {
            for (int n = 0; n < buffer.Length;)
            {
                int r = stream.Read(buffer, n, buffer.Length - n);
                if (r == 0)
                {
                    if (n == 0 && endAllowed) return false;
                    throw new IOException("connection closed inside a packet");
                }
                n += r;
            }
            return true;
        }

        public static object Decode(byte[] body)
        {
            var opcode = BinaryPrimitives.ReadUInt16LittleEndian(body);
            var type = OpcodeTypes.GetType(opcode) ?? throw new InvalidDataException("unknown opcode " + opcode);
            // An actor message is merged into the one instance kept for its type (its MergeFrom clears it first and
            // hands its old items back to the pool, which hands them out again), so what a window keeps of the last
            // one is brought up to date; replies to calls are new each time.
            Google.Protobuf.IMessage message;
            if (!typeof(ETHotfix.IActorMessage).IsAssignableFrom(type)) message = (Google.Protobuf.IMessage)Activator.CreateInstance(type);
            else if (!actorMessages.TryGetValue(type, out message)) actorMessages[type] = message = (Google.Protobuf.IMessage)Activator.CreateInstance(type);
            message.MergeFrom(new Google.Protobuf.CodedInputStream(body, 2, body.Length - 2));
            return message;
        }

        static readonly Dictionary<Type, Google.Protobuf.IMessage> actorMessages = new Dictionary<Type, Google.Protobuf.IMessage>();
    }

    public abstract class NetworkComponent : Component
    {
        readonly List<Session> sessions = new List<Session>();

        /// <summary>Connects to "host:port"; a failed connection disposes the session on the next frame with its socket error.</summary>
        public Session Create(string address)
        {
            sessions.RemoveAll(s => s.IsDisposed);
            var session = new Session(address);
            sessions.Add(session);
            return session;
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            foreach (var s in sessions.ToList()) s.Dispose();
            base.Dispose();
        }
    }

    public class NetOuterComponent : NetworkComponent { }

    /// <summary>
    /// One TCP connection. A reader thread hands each packet to the main thread (HostLoop.Post), where it is decoded
    /// and raised on MessageReceived. Disposed fires once, with Error (a socket error code, or what the caller set).
    /// </summary>
    public sealed class Session : Component
    {
        readonly TcpClient client = new TcpClient { NoDelay = true };
        readonly NetworkStream stream;

        public int Error { get; set; }
        public string RemoteAddress { get; }
        public event Action<object> MessageReceived;
        public event Action<int> Disposed;

        internal Session(string address)
        {
            RemoteAddress = address;
            try
            {
                int colon = address.LastIndexOf(':');
                client.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
                stream = client.GetStream();
                new Thread(ReadLoop) { IsBackground = true, Name = "session " + address }.Start();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError($"connect {address} failed: {e.Message}");
                Fail(e);
            }
        }

        void ReadLoop()
        {
            try
            {
                byte[] body;
                while ((body = Packet.Read(stream)) != null)
                {
                    var b = body;
                    HostLoop.Post(() => Receive(b));
                }
                Fail(new SocketException((int)SocketError.ConnectionReset));
            }
            catch (Exception e)
            {
                Fail(e);
            }
        }

        void Fail(Exception e)
        {
            var se = e as SocketException ?? e.InnerException as SocketException;
            int error = se != null ? (int)se.SocketErrorCode : (int)SocketError.SocketError;
            HostLoop.Post(() =>
            {
                if (IsDisposed) return;
                Error = error;
                Dispose();
            });
        }

        void Receive(byte[] body)
        {
            if (IsDisposed) return;
            object message;
            try { message = Packet.Decode(body); }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError($"session {RemoteAddress}: bad packet: {e.Message}");
                return;
            }
            MessageReceived?.Invoke(message);
        }

        public void Send(Google.Protobuf.IMessage message)
        {
            if (IsDisposed || stream == null) return;
            var bytes = Packet.Encode(message);
            try { stream.Write(bytes, 0, bytes.Length); }
            catch (Exception e) { Fail(e); }
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            client.Close();
            Disposed?.Invoke(Error);
        }
    }
}
