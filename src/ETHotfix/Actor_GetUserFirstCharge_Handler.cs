/*
 * Handles Actor_GetUserFirstCharge messages by publishing the whole message under
 * Msg.UserFirstCharge on the shared proto data listener server, adding the key before setting its
 * value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserFirstCharge_Handler : AMHandler<Actor_GetUserFirstCharge>
    {
        protected override async ETTask Run(Session session, Actor_GetUserFirstCharge message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserFirstCharge);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserFirstCharge, message, true);
            await ETTask.CompletedTask;
        }
    }
}
