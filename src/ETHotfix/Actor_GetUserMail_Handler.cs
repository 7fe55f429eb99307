/*
 * Handles Actor_GetUserMail messages by publishing only message.Mails, not the message itself,
 * under Msg.Emails on the shared proto data listener server, adding the key first.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserMail_Handler : AMHandler<Actor_GetUserMail>
    {
        protected override async ETTask Run(Session session, Actor_GetUserMail message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Emails);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Emails, message.Mails, true);
            await ETTask.CompletedTask;
        }
    }
}
