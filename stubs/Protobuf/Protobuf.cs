// Stands in for the ET-style protobuf runtime the message classes call; writes and reads standard protobuf wire bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.Protobuf
{
    public interface IMessage
    {
        void MergeFrom(CodedInputStream input);
        void WriteTo(CodedOutputStream output);
        int CalculateSize();
    }

    public static class MessageExtensions
    {
        public static byte[] ToByteArray(this IMessage message)
        {
            var stream = new MemoryStream();
            message.WriteTo(new CodedOutputStream(stream));
            return stream.ToArray();
        }
    }

    public class MessageParser<T> where T : IMessage
    {
        internal readonly Func<T> Factory;

        public MessageParser(Func<T> factory) { Factory = factory; }

        public T ParseFrom(byte[] data) { return ParseFrom(data, 0, data.Length); }

        public T ParseFrom(byte[] data, int offset, int length)
        {
            T message = Factory();
            message.MergeFrom(new CodedInputStream(data, offset, length));
            return message;
        }
    }

    public static class ProtoPreconditions
    {
        public static T CheckNotNull<T>(T value, string name) where T : class
        {
            if (value == null) throw new ArgumentNullException(name);
            return value;
        }
    }

    public sealed class ByteString
    {
        public static readonly ByteString Empty = new ByteString(new byte[0]);
        internal readonly byte[] Bytes;
        internal ByteString(byte[] bytes) { Bytes = bytes; }
        public int Length { get { return Bytes.Length; } }
    }

    public sealed class CodedInputStream
    {
        private readonly byte[] buffer;
        private int pos, limit;
        internal uint LastTag { get; private set; }

        public CodedInputStream(byte[] buffer) : this(buffer, 0, buffer.Length) { }

        /// <summary>
        /// Offset and length are not checked against the buffer here; Google.Protobuf throws
        /// ArgumentOutOfRangeException for a range outside it.
        /// </summary>
        public CodedInputStream(byte[] buffer, int offset, int length)
        {
            this.buffer = buffer;
            pos = offset;
            limit = offset + length;
        }

        public uint ReadTag()
        {
            if (pos >= limit) return LastTag = 0;
            LastTag = (uint)ReadRawVarint64();
            // Malformed input throws InvalidDataException in this stub, where Google.Protobuf
            // throws InvalidProtocolBufferException.
            if (LastTag >> 3 == 0) throw new InvalidDataException("Protobuf: invalid tag 0");
            return LastTag;
        }

        public void SkipLastField()
        {
            switch (LastTag & 7)
            {
                case 0: ReadRawVarint64(); break;
                case 1: ReadRawBytes(8); break;
                case 2: ReadRawBytes(ReadLength()); break;
                case 5: ReadRawBytes(4); break;
                // Group wire types 3 and 4 also throw here; Google.Protobuf skips a start-group
                // field through its matching end-group tag.
                default: throw new InvalidDataException("Protobuf: cannot skip wire type " + (LastTag & 7));
            }
        }

        public int ReadInt32() { return (int)ReadRawVarint64(); }
        public long ReadInt64() { return (long)ReadRawVarint64(); }
        public bool ReadBool() { return ReadRawVarint64() != 0; }
        public double ReadDouble() { return BitConverter.Int64BitsToDouble(BitConverter.ToInt64(ReadRawBytes(8), 0)); }
        public string ReadString() { return Encoding.UTF8.GetString(ReadRawBytes(ReadLength())); }
        public ByteString ReadBytes() { return new ByteString(ReadRawBytes(ReadLength())); }

        public void ReadMessage(IMessage message)
        {
            // No nesting depth is counted here; Google.Protobuf throws once messages nest deeper
            // than its recursion limit, 100 by default.
            int outer = PushLimit(ReadLength());
            message.MergeFrom(this);
            PopLimit(outer);
        }

        internal int ReadLength()
        {
            int length = (int)ReadRawVarint64();
            if (length < 0) throw new InvalidDataException("Protobuf: negative length");
            return length;
        }

        internal int PushLimit(int length)
        {
            if (length > limit - pos) throw new InvalidDataException("Protobuf: truncated message");
            int outer = limit;
            limit = pos + length;
            return outer;
        }

        internal bool ReachedLimit { get { return pos >= limit; } }

        internal void PopLimit(int outer) { limit = outer; }

        private ulong ReadRawVarint64()
        {
            ulong result = 0;
            for (int shift = 0; shift < 64; shift += 7)
            {
                if (pos >= limit) throw new InvalidDataException("Protobuf: truncated varint");
                byte b = buffer[pos++];
                result |= (ulong)(b & 0x7F) << shift;
                if (b < 0x80) return result;
            }
            throw new InvalidDataException("Protobuf: malformed varint");
        }

        private byte[] ReadRawBytes(int count)
        {
            if (count > limit - pos) throw new InvalidDataException("Protobuf: truncated message");
            var bytes = new byte[count];
            Buffer.BlockCopy(buffer, pos, bytes, 0, count);
            pos += count;
            return bytes;
        }
    }

    public sealed class CodedOutputStream
    {
        private readonly Stream output;

        /// <summary>
        /// Bytes go straight to the stream here; Google.Protobuf buffers them, so they reach the
        /// stream only when its buffer fills or on Flush or Dispose.
        /// </summary>
        public CodedOutputStream(Stream output) { this.output = output; }

        public void WriteRawTag(byte b1) { output.WriteByte(b1); }
        public void WriteRawTag(byte b1, byte b2) { output.WriteByte(b1); output.WriteByte(b2); }
        public void WriteInt32(int value) { WriteRawVarint64((ulong)(long)value); }
        public void WriteInt64(long value) { WriteRawVarint64((ulong)value); }
        public void WriteBool(bool value) { output.WriteByte(value ? (byte)1 : (byte)0); }
        public void WriteDouble(double value) { output.Write(BitConverter.GetBytes(BitConverter.DoubleToInt64Bits(value)), 0, 8); }
        public void WriteString(string value) { WriteBytes(Encoding.UTF8.GetBytes(value)); }
        public void WriteBytes(ByteString value) { WriteBytes(value.Bytes); }

        public void WriteMessage(IMessage value)
        {
            WriteRawVarint64((ulong)value.CalculateSize());
            value.WriteTo(this);
        }

        public void Flush() { output.Flush(); }

        internal void WriteRawVarint64(ulong value)
        {
            while (value > 0x7F)
            {
                output.WriteByte((byte)(value | 0x80));
                value >>= 7;
            }
            output.WriteByte((byte)value);
        }

        private void WriteBytes(byte[] bytes)
        {
            WriteRawVarint64((ulong)bytes.Length);
            output.Write(bytes, 0, bytes.Length);
        }

        public static int ComputeInt32Size(int value) { return ComputeRawVarint64Size((ulong)(long)value); }
        public static int ComputeInt64Size(long value) { return ComputeRawVarint64Size((ulong)value); }
        public static int ComputeStringSize(string value) { return ComputeLengthDelimitedSize(Encoding.UTF8.GetByteCount(value)); }
        public static int ComputeBytesSize(ByteString value) { return ComputeLengthDelimitedSize(value.Length); }
        public static int ComputeMessageSize(IMessage value) { return ComputeLengthDelimitedSize(value.CalculateSize()); }

        internal static int ComputeLengthDelimitedSize(int length) { return ComputeRawVarint64Size((ulong)length) + length; }

        internal static int ComputeRawVarint64Size(ulong value)
        {
            int size = 1;
            while (value > 0x7F) { value >>= 7; size++; }
            return size;
        }
    }

    public sealed class FieldCodec<T>
    {
        internal readonly uint Tag;
        internal readonly Func<CodedInputStream, T> Read;
        internal readonly Action<CodedOutputStream, T> Write;
        internal readonly Func<T, int> Size;
        internal readonly bool Scalar;

        internal FieldCodec(uint tag, Func<CodedInputStream, T> read, Action<CodedOutputStream, T> write, Func<T, int> size, bool scalar)
        {
            Tag = tag;
            Read = read;
            Write = write;
            Size = size;
            Scalar = scalar;
        }

        // Repeated scalars whose tag has wire type 2 are written packed, as protobuf does.
        internal bool Packed { get { return Scalar && (Tag & 7) == 2; } }
    }

    public static class FieldCodec
    {
        public static FieldCodec<int> ForInt32(uint tag)
        {
            return new FieldCodec<int>(tag, i => i.ReadInt32(), (o, v) => o.WriteInt32(v), CodedOutputStream.ComputeInt32Size, true);
        }

        public static FieldCodec<long> ForInt64(uint tag)
        {
            return new FieldCodec<long>(tag, i => i.ReadInt64(), (o, v) => o.WriteInt64(v), CodedOutputStream.ComputeInt64Size, true);
        }

        public static FieldCodec<bool> ForBool(uint tag)
        {
            return new FieldCodec<bool>(tag, i => i.ReadBool(), (o, v) => o.WriteBool(v), v => 1, true);
        }

        public static FieldCodec<string> ForString(uint tag)
        {
            return new FieldCodec<string>(tag, i => i.ReadString(), (o, v) => o.WriteString(v), CodedOutputStream.ComputeStringSize, false);
        }

        public static FieldCodec<T> ForMessage<T>(uint tag, MessageParser<T> parser) where T : IMessage
        {
            return new FieldCodec<T>(tag, i => { T m = parser.Factory(); i.ReadMessage(m); return m; },
                (o, v) => o.WriteMessage(v), v => CodedOutputStream.ComputeMessageSize(v), false);
        }
    }
}

namespace Google.Protobuf.Collections
{
    /// <summary>
    /// Built on List&lt;T&gt;, this lets Add take a null item, where Google.Protobuf's
    /// RepeatedField throws ArgumentNullException.
    /// </summary>
    public sealed class RepeatedField<T> : List<T>
    {
        public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
        {
            if (!codec.Scalar || (input.LastTag & 7) != 2)
            {
                Add(codec.Read(input));
                return;
            }
            int outer = input.PushLimit(input.ReadLength());
            while (!input.ReachedLimit) Add(codec.Read(input));
            input.PopLimit(outer);
        }

        public int CalculateSize(FieldCodec<T> codec)
        {
            if (Count == 0) return 0;
            int tagSize = CodedOutputStream.ComputeRawVarint64Size(codec.Tag);
            int data = DataSize(codec);
            return codec.Packed ? tagSize + CodedOutputStream.ComputeLengthDelimitedSize(data) : Count * tagSize + data;
        }

        public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
        {
            if (Count == 0) return;
            if (codec.Packed)
            {
                output.WriteRawVarint64(codec.Tag);
                output.WriteRawVarint64((ulong)DataSize(codec));
            }
            foreach (T value in this)
            {
                if (!codec.Packed) output.WriteRawVarint64(codec.Tag);
                codec.Write(output, value);
            }
        }

        private int DataSize(FieldCodec<T> codec)
        {
            int size = 0;
            foreach (T value in this) size += codec.Size(value);
            return size;
        }
    }
}
