/*
 * Handles Actor_GetRedPocketEx messages by publishing the whole message under
 * Msg.RedPocketRewardEx on the shared proto data listener server, calling AddData for that key
 * before SetData.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GetUserRedPocketRewardEx_Handler : AMHandler<Actor_GetRedPocketEx>
    {
        protected override async ETTask Run(Session session, Actor_GetRedPocketEx message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketRewardEx);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.RedPocketRewardEx, message, true);
            await ETTask.CompletedTask;
        }
    }
}
