/*
 * Handles Actor_OnlineRewardData messages by publishing the whole message under
 * Msg.OnlineRewardData on the shared proto data listener server, calling AddData for that key
 * before SetData.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_OnlineRewardData_Handler : AMHandler<Actor_OnlineRewardData>
    {
        protected override async ETTask Run(Session session, Actor_OnlineRewardData message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.OnlineRewardData);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.OnlineRewardData, message, true);
            await ETTask.CompletedTask;
        }
    }
}
