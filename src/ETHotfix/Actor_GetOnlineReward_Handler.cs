/*
 * Stores the time-period online reward claim reply, whole, under Msg.GetOnlineReward in the shared
 * proto data listener service. The key is added before the value is set, and nothing is checked
 * locally.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 领取 时段奖励 请求返回
    /// </summary>
    public class Actor_GetOnlineReward_Handler : AMHandler<Actor_GetOnlineReward>
    {
        protected override async ETTask Run(Session session, Actor_GetOnlineReward message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetOnlineReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetOnlineReward, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
