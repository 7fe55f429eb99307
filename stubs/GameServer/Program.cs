// Stand-in for the game's server: one loopback process that answers realm login, gate login and every
// Actor_* message with plain rules over a small in-memory state per user, plus HTTP for the notice and
// the product list. Framing as the client's session: int32 length, ushort opcode, protobuf bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using Google.Protobuf;

namespace GameServer
{
    public static class Program
    {
        public static JsonElement Settings;
        public static string Address, HttpAddress;

        public static void Main(string[] args)
        {
            Settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json"))).RootElement;
            Address = Option(args, "--listen") ?? Settings.GetProperty("Listen").GetString();
            HttpAddress = Option(args, "--http") ?? Settings.GetProperty("Http").GetString();
            Http.Start(HttpAddress);
            var ep = IPEndPoint.Parse(Address);
            var listener = new TcpListener(ep);
            listener.Start();
            Console.WriteLine("game server on " + Address + ", http on " + HttpAddress);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => new Conn(client).Run()) { IsBackground = true }.Start();
            }
        }

        static string Option(string[] args, string name)
        {
            int i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        }
    }

    /// <summary>Opcodes from the [Message] attributes of the library's message classes.</summary>
    public static class Wire
    {
        static readonly Dictionary<ushort, Type> types = new Dictionary<ushort, Type>();
        static readonly Dictionary<Type, ushort> opcodes = new Dictionary<Type, ushort>();

        static Wire()
        {
            foreach (var t in typeof(ETHotfix.IMessage).Assembly.GetTypes())
            {
                var a = t.GetCustomAttributesData().FirstOrDefault(d => d.AttributeType.Name == "MessageAttribute");
                if (a == null) continue;
                var op = Convert.ToUInt16(a.ConstructorArguments[0].Value);
                types[op] = t;
                opcodes[t] = op;
            }
        }

        public static byte[] Pack(IMessage m)
        {
            var body = new MemoryStream();
            var output = new CodedOutputStream(body);
            m.WriteTo(output);
            output.Flush();
            var packet = new byte[6 + body.Length];
            BitConverter.GetBytes((int)body.Length + 2).CopyTo(packet, 0);
            BitConverter.GetBytes(opcodes[m.GetType()]).CopyTo(packet, 4);
            body.ToArray().CopyTo(packet, 6);
            return packet;
        }

        public static IMessage Unpack(ushort opcode, byte[] body)
        {
            if (!types.TryGetValue(opcode, out var t)) return null;
            var m = (IMessage)Activator.CreateInstance(t);
            m.MergeFrom(new CodedInputStream(body, 0, body.Length));
            return m;
        }
    }

    /// <summary>One client connection (a realm or a gate session).</summary>
    public class Conn
    {
        static readonly Dictionary<Type, MethodInfo> rules = typeof(Rules).GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(m => m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType == typeof(Conn))
            .ToDictionary(m => m.GetParameters()[1].ParameterType);

        readonly TcpClient client;
        readonly Stream stream;
        public UserState User;

        public Conn(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                var head = new byte[6];
                while (ReadFully(head))
                {
                    var body = new byte[BitConverter.ToInt32(head, 0) - 2];
                    if (!ReadFully(body)) break;
                    var m = Wire.Unpack(BitConverter.ToUInt16(head, 4), body);
                    if (m == null || !rules.TryGetValue(m.GetType(), out var rule)) continue;
                    lock (World.Lock) rule.Invoke(null, new object[] { this, m });
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.WriteLine(e); }
            lock (World.Lock) if (User != null && User.Conn == this) User.Conn = null;
            client.Close();
        }

        bool ReadFully(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        public void Send(IMessage m)
        {
            var packet = Wire.Pack(m);
            try { lock (stream) stream.Write(packet, 0, packet.Length); }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
        }

        public void Reply(ETHotfix.IRequest request, ETHotfix.IResponse response)
        {
            response.RpcId = request.RpcId;
            Send((IMessage)response);
        }

        /// <summary>Runs a rule later on the server's state (pushes such as plane waves).</summary>
        public void Later(int ms, Action action)
        {
            System.Threading.Tasks.Task.Delay(ms).ContinueWith(_ => { lock (World.Lock) if (User?.Conn == this) action(); });
        }
    }
}
