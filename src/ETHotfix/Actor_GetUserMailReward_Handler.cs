using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserMailReward_Handler : AMHandler<Actor_GetUserMailReward>
    {
        /// <summary>
        /// Handles Actor_GetUserMailReward messages by publishing the whole message under
        /// Msg.EmailsReward on the shared proto data listener server, registering the key before
        /// setting its value.
        /// </summary>
        protected override async ETTask Run(Session session, Actor_GetUserMailReward message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EmailsReward);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EmailsReward, message, true);
            await ETTask.CompletedTask;
        }
    }
}
