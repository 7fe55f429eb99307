// Stands in for the ET framework's message pieces: the [Message] opcode attribute, the message interfaces and the message pool.
using System;
using System.Collections.Generic;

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
    public interface IMessage
    {
    }

    public interface IActorResponse : IResponse
    {
    }

    public class MessagePool
    {
        public static MessagePool Instance { get; } = new MessagePool();

        private readonly Dictionary<Type, Queue<object>> pool = new Dictionary<Type, Queue<object>>();

        public object Fetch(Type type)
        {
            lock (pool)
            {
                if (pool.TryGetValue(type, out Queue<object> queue) && queue.Count > 0) return queue.Dequeue();
            }
            return Activator.CreateInstance(type);
        }

        public void Recycle(object obj)
        {
            lock (pool)
            {
                if (!pool.TryGetValue(obj.GetType(), out Queue<object> queue)) pool[obj.GetType()] = queue = new Queue<object>();
                queue.Enqueue(obj);
            }
        }
    }
}
