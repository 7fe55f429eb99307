/*
 * Handles Actor_PayNewOrder messages by publishing the whole message under Msg.PayNewOrder on the
 * shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_PayNewOrder_Handler : AMHandler<Actor_PayNewOrder>
    {
        protected override async ETTask Run(Session session, Actor_PayNewOrder message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PayNewOrder);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PayNewOrder, message, true);
            await ETTask.CompletedTask; ;
        }
    }
}
