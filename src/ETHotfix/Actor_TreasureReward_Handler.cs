/*
 * Handles Actor_TreasureReward messages by publishing the whole message under Msg.Treasure on the
 * shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_TreasureReward_Handler : AMHandler<Actor_TreasureReward>
    {
        protected override async ETTask Run(Session session, Actor_TreasureReward message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Treasure);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Treasure, message, true);
            await ETTask.CompletedTask;
        }
    }
}
