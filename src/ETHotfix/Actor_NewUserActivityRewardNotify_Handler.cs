/*
 * Stores the newcomer activity's daily red-packet notice, whole, under
 * Msg.NewUserActivityRewardNotify in the shared proto data listener service. No other state is
 * changed before the handler completes.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 新人活动的每日红包领取通知
    /// </summary>
    public class Actor_NewUserActivityRewardNotify_Handler : AMHandler<Actor_NewUserActivityRewardNotify>
    {
        protected override async ETTask Run(Session session, Actor_NewUserActivityRewardNotify message)
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewUserActivityRewardNotify);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewUserActivityRewardNotify, message);
            await ETTask.CompletedTask;
        }
    }

}
