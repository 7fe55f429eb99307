/*
 * Handles Actor_GetRedPocketProgress messages by publishing the whole message under
 * Msg.RedPocketProgress on the shared proto data listener server, registering the key first and
 * then setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserRedPocket_Handler : AMHandler<Actor_GetRedPocketProgress>
    {
        protected override async ETTask Run(Session session, Actor_GetRedPocketProgress message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketProgress);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketProgress, message, true);
            await ETTask.CompletedTask; ;
        }
    }
}
