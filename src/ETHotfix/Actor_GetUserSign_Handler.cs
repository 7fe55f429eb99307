/*
 * Handles Actor_GetSign messages by publishing the whole message under Msg.Sign on the shared
 * proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
  
    public class Actor_GetUserSign_Handler : AMHandler<Actor_GetSign>
    {
        protected override async ETTask Run(Session session, Actor_GetSign message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Sign);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Sign, message, true);
            await ETTask.CompletedTask;
        }
    }
}
