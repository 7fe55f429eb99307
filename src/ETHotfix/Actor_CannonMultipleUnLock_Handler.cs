/*
 * Stores the cannon-multiple unlock reply, whole, under Msg.UnLockCannonMultiple in the shared
 * proto data listener service. No local cache is touched, unlike the full cannon-multiple list
 * handler, which also refills MapHelper.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 解锁炮倍请求返回
    /// </summary>
    public class Actor_CannonMultipleUnLock_Handler : AMHandler<Actor_CannonMultipleUnLock>
    {
        protected override async ETTask Run(Session session, Actor_CannonMultipleUnLock message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UnLockCannonMultiple);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UnLockCannonMultiple, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
