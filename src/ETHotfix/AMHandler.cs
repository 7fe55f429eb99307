    /*
     * Base for typed message handlers: Handle casts the incoming object to Message, logs when the
     * cast fails, then awaits Run and logs any exception so none escapes the ETVoid.
     * GetMessageType reports the type argument.
     */
    using System;
using ETModel;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    public abstract class AMHandler<Message> : IMHandler where Message : class
    {
        protected abstract ETTask Run(Session session, Message message);

        public async ETVoid Handle(Session session, object msg)
        {
            Message message = msg as Message;
            if (message == null)
            {
                Log.Error($"消息类型转换错误: {msg?.GetType().Name} to {typeof (Message).Name}");
                return;
            }
            
            try
            {
                await Run(session, message);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        public Type GetMessageType()
        {
            return typeof (Message);
        }
    }
}
