/*
 * Stores the discovered newcomer reward message, whole, under Msg.NewUserActivityCash in the
 * shared proto data listener service. The key is added first, then set, with no fields checked.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 探索到的新手奖励
    /// </summary>
    public class Actor_NewUserActivityCash_Handler : AMHandler<Actor_NewUserActivityCash>
    {
        protected override async ETTask Run(Session session, Actor_NewUserActivityCash message)
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewUserActivityCash);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.NewUserActivityCash, message);
            await ETTask.CompletedTask;
        }
    }

}
