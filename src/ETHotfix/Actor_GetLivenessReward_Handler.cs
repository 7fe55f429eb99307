/*
 * Stores the liveness-reward claim reply, whole, under Msg.GetLivenessReward in the shared proto
 * data listener service. Per the class doc, this reply carries only the claim status, so any
 * reward display is left to the key's readers.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 领取 活跃领取 请求返回（仅返回领取状态）
    /// </summary>
    public class Actor_GetLivenessReward_Handler : AMHandler<Actor_GetLivenessReward>
    {
        protected override async ETTask Run(Session session, Actor_GetLivenessReward message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetLivenessReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetLivenessReward, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
