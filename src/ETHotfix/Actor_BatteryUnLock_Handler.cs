/*
 * Stores the battery-unlock reply, whole, under Msg.UnLockBattery in the shared proto data
 * listener service. No result check happens here; readers of that key decide what success or
 * failure means.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 解锁炮台请求返回
    /// </summary>
    public class Actor_BatteryUnLock_Handler : AMHandler<Actor_BatteryUnLock>
    {
        protected override async ETTask Run(Session session, Actor_BatteryUnLock message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UnLockBattery);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UnLockBattery, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
