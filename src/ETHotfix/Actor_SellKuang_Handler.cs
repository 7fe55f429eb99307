/*
 * Handles Actor_SellKuang messages by publishing the whole message under Msg.SellKuang on the
 * shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_SellKuang_Handler : AMHandler<Actor_SellKuang>
    {
        protected override async ETTask Run(Session session, Actor_SellKuang message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.SellKuang);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.SellKuang, message, true);
            await ETTask.CompletedTask;
        }
    }
}
