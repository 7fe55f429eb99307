/*
 * Stores the daily-login reward claim reply, whole, under Msg.LoginReward in the shared proto data
 * listener service. The reply holds claim status only, so code that reads the key must handle any
 * reward display.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 领取 每日登录领奖 请求返回（仅返回领取状态）
    /// </summary>
    public class Actor_GetLoginReward_Handler : AMHandler<Actor_GetLoginReward>
    {
        protected override async ETTask Run(Session session, Actor_GetLoginReward message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.LoginReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.LoginReward, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
