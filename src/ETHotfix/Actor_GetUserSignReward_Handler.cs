/*
 * Handles Actor_GetSignReward messages by publishing the whole message under Msg.SignReward on the
 * shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserSignReward_Handler : AMHandler<Actor_GetSignReward>
    {
        protected override async ETTask Run(Session session, Actor_GetSignReward message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.SignReward);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.SignReward, message, true);
            await ETTask.CompletedTask;
        }

    }
}
