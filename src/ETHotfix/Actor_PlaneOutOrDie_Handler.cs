/*
 * Handles Actor_PlaneOutOrDie messages by publishing the whole message under Msg.PlaneOutOrDie on
 * the shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_PlaneOutOrDie_Handler : AMHandler<Actor_PlaneOutOrDie>
    {
        protected override async ETTask Run(Session session, Actor_PlaneOutOrDie message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PlaneOutOrDie);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PlaneOutOrDie, message, true);
            await ETTask.CompletedTask;
        }
    }
}
