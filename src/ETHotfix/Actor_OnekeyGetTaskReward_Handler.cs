/*
 * Handles Actor_OnkeyGetTaskReward messages (note the message type's spelling) by publishing the
 * whole message under Msg.OnekeyGetTaskReward on the shared proto data listener server, adding the
 * key first.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_OnekeyGetTaskReward_Handler : AMHandler<Actor_OnkeyGetTaskReward>
    {
        protected override async ETTask Run(Session session, Actor_OnkeyGetTaskReward message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.OnekeyGetTaskReward);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.OnekeyGetTaskReward, message, true);
            await ETTask.CompletedTask;
        }
    }
}
