/*
 * Handles Actor_GlobalMessage messages by publishing the whole message under Msg.GlobalMessage on
 * the shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[MessageHandler()]
	public class Actor_GlobalMessage_Handler : AMHandler<Actor_GlobalMessage>
	{
		protected override async ETTask Run(Session session, Actor_GlobalMessage message)
		{
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GlobalMessage);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GlobalMessage, message, true);
            await ETTask.CompletedTask;
        }
    }
}
