// TEMP: replaced at merge. Minimal declarations of the protobuf runtime and ET message types that other helpers write.
using System;
using System.IO;

namespace Google.Protobuf
{
    public interface IMessage
    {
        void MergeFrom(CodedInputStream input);
        void WriteTo(CodedOutputStream output);
        int CalculateSize();
    }

    public sealed class CodedInputStream
    {
        public CodedInputStream(byte[] buffer, int offset, int length) { }
    }

    public sealed class CodedOutputStream
    {
        public CodedOutputStream(Stream output) { }
        public void Flush() { }
    }

    public sealed class MessageParser<T> where T : IMessage
    {
        readonly Func<T> factory;
        public MessageParser(Func<T> factory) { this.factory = factory; }
    }
}

namespace ETModel
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MessageAttribute : Attribute
    {
        public ushort Opcode { get; }
        public MessageAttribute(ushort opcode) { Opcode = opcode; }
    }
}

namespace ETHotfix
{
    public interface IMessage { }

    public interface IActorResponse : IMessage { }

    public class MessagePool
    {
        public static MessagePool Instance { get; } = new MessagePool();
        public object Fetch(Type type) => Activator.CreateInstance(type);
        public void Recycle(object obj) { }
    }
}
