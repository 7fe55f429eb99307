/*
 * Handles Actor_NewPlane messages by publishing the whole message under Msg.NewPlane on the shared
 * proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;


namespace ETHotfix
{
    [MessageHandler()]

    public class Actor_NewPlane_Handler : AMHandler<Actor_NewPlane>
    {
        protected override async ETTask Run(Session session, Actor_NewPlane message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewPlane);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewPlane, message, true);
            await ETTask.CompletedTask;
        }
    }
}
