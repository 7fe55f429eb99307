/*
 * Handles Actor_UseItem messages by publishing the whole message under Msg.UseItem on the shared
 * proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler()]
    public class Actor_UseItem_Handler : AMHandler<Actor_UseItem>
    {
        protected override async ETTask Run(Session session, Actor_UseItem message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UseItem);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UseItem, message, true);
            await ETTask.CompletedTask;
        }
    }
}
