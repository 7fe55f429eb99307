/*
 * Stores the first-charge thanks reward claim reply, whole, under Msg.UserFirstChargeReward in the
 * shared proto data listener service. The key is added before the value is set, and the handler
 * itself inspects nothing.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 领取 用户首充感恩福利 请求返回
    /// </summary>
    public class Actor_GetUserFirstChargeReward_Handler : AMHandler<Actor_GetUserFirstChargeReward>
    {
        protected override async ETTask Run(Session session, Actor_GetUserFirstChargeReward message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserFirstChargeReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserFirstChargeReward, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
