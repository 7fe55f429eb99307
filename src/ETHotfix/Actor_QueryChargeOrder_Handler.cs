/*
 * Handles Actor_QueryChargeOrder messages by publishing the whole message under
 * Msg.QueryChargeOrder on the shared proto data listener server, calling AddData for that key
 * before SetData.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_QueryChargeOrder_Handler : AMHandler<Actor_QueryChargeOrder>
    {
        protected override async ETTask Run(Session session, Actor_QueryChargeOrder message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.QueryChargeOrder);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.QueryChargeOrder, message, true);
            await ETTask.CompletedTask;
        }
    }
}
