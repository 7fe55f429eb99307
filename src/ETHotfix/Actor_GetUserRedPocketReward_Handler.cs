/*
 * Handles Actor_GetRedPocket messages by publishing the whole message under Msg.RedPocketReward on
 * the shared proto data listener server, calling AddData for that key before SetData.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserRedPocketReward_Handler : AMHandler<Actor_GetRedPocket>
    {
        protected override async ETTask Run(Session session, Actor_GetRedPocket message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketReward);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketReward, message, true);
            await ETTask.CompletedTask;
        }
    }
}
