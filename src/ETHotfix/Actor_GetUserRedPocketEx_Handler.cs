/*
 * Handles Actor_GetRedPocketProgressEx messages (despite the class name) by publishing the whole
 * message under Msg.RedPocketProgressEx on the shared proto data listener server, adding the key
 * before setting it.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserRedPocketEx_Handler : AMHandler<Actor_GetRedPocketProgressEx>
    {
        protected override async ETTask Run(Session session, Actor_GetRedPocketProgressEx message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketProgressEx);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketProgressEx, message, true);
            await ETTask.CompletedTask;
        }
    }
}
