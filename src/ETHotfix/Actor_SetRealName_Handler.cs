/*
 * Handles Actor_SetRealName_NTT messages by publishing the whole message under Msg.SetRealName on
 * the shared proto data listener server, adding the key before setting its value.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_SetRealName_Handler : AMHandler<Actor_SetRealName_NTT>
    {
        protected override async ETTask Run(Session session, Actor_SetRealName_NTT message)
        {
            var dataListenerServer = DataListenerComponent.Instance.ProtoDataListenerServer;
            BDFramework.DataListener.DataListenerTools.AddData(dataListenerServer, Msg.SetRealName);
            BDFramework.DataListener.DataListenerTools.SetData(dataListenerServer, Msg.SetRealName, message, true);
            await ETTask.CompletedTask;
        }
    }
}
