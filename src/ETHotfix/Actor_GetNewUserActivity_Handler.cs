/*
 * Stores the newcomer treasure-box activity message, whole, under Msg.GetNewUserActivity in the
 * shared proto data listener service. No field is read or checked here.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 获取新手宝箱活动
    /// </summary>
    public class Actor_GetNewUserActivity_Handler : AMHandler<Actor_GetNewUserActivity>
    {
        protected override async ETTask Run(Session session, Actor_GetNewUserActivity message)
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivity);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetNewUserActivity, message);
            await ETTask.CompletedTask;
        }
    }

}
