/*
 * Stores the newcomer reward claim message, whole, under Msg.GetNewUserActivityReward in the
 * shared proto data listener service. The handler adds the key, sets the value, and completes at
 * once.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 用户领取的新手奖励
    /// </summary>
    public class Actor_GetNewUserActivityReward_Handler : AMHandler<Actor_GetNewUserActivityReward>
    {
        protected override async ETTask Run(Session session, Actor_GetNewUserActivityReward message)
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivityReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivityReward, message);
            await ETTask.CompletedTask;
        }
    }

}
