/*
 * Handles Actor_PlaneClear messages by publishing the whole message under Msg.PlaneClear on the
 * shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_PlaneClear_Handler : AMHandler<Actor_PlaneClear>
    {
        protected override async ETTask Run(Session session, Actor_PlaneClear message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PlaneClear);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PlaneClear, message, true);
            await ETTask.CompletedTask;
        }
    }
}
