/*
 * Handles Actor_GetZhaoCaiReward messages by publishing the whole message under
 * Msg.GetZhaoCaiReward on the shared proto data listener server, calling AddData for that key
 * before SetData.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetZhaoCaiReward_Handler : AMHandler<Actor_GetZhaoCaiReward>
    {
        protected override async ETTask Run(Session session, Actor_GetZhaoCaiReward message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetZhaoCaiReward);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetZhaoCaiReward, message, true);
            await ETTask.CompletedTask;
        }
    }
}
