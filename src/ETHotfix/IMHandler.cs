/*
 * Handle gets the session and an untyped message, and GetMessageType returns a Type alongside it.
 */
using System;

namespace ETHotfix
{
    /// <summary>
    /// 消息处理接口
    /// </summary>
    public interface IMHandler
    {
        ETModel.ETVoid Handle(Session session, object message);

        Type GetMessageType();
    }
}
