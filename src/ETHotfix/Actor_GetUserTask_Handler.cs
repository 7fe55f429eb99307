/*
 * Handles Actor_GetUserTask messages by publishing the whole message under Msg.Task on the shared
 * proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserTask_Handler : AMHandler<Actor_GetUserTask>
    {
        protected override async ETTask Run(Session session, Actor_GetUserTask message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Task);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Task, message, true);
            await ETTask.CompletedTask;
        }
    }
}
