/*
 * Stores the blessing-card claim reply, whole, under Msg.GetCardReward in the shared proto data
 * listener service. Readers of that key receive the full reply and decide how to handle success or
 * error.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 领取 用户可领取福卡信息 请求返回
    /// </summary>
    public class Actor_GetUserCardReward_Handler : AMHandler<Actor_GetUserCardReward>
    {
        protected override async ETTask Run(Session session, Actor_GetUserCardReward message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCardReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCardReward, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
