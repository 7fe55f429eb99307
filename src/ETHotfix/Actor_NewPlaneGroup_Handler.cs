/*
 * Handles Actor_NewPlaneGroup messages by publishing the whole message under Msg.NewPlaneGroup on
 * the shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_NewPlaneGroup_Handler : AMHandler<Actor_NewPlaneGroup>
    {
        protected override async ETTask Run(Session session, Actor_NewPlaneGroup message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewPlaneGroup);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewPlaneGroup, message, true);
            await ETTask.CompletedTask;
        }
    }
}
