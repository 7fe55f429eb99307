/*
 * Handles Actor_GetUserZhaoCaiInfo messages by publishing the whole message under Msg.ZhaoCaiInfo
 * on the shared proto data listener server, calling AddData for that key before SetData.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserZhaoCaiInfo_Handler : AMHandler<Actor_GetUserZhaoCaiInfo>
    {
        protected override async ETTask Run(Session session, Actor_GetUserZhaoCaiInfo message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.ZhaoCaiInfo);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.ZhaoCaiInfo, message, true);
            await ETTask.CompletedTask;
        }
    }
}
