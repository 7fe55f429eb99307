/*
 * Stores the cannon-multiple equip reply, whole, under Msg.EquipCannonMultiple in the shared proto
 * data listener service. The handler does no checking, so readers of that key must interpret the
 * result fields themselves.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 装备炮倍请求返回
    /// </summary>
    public class Actor_CannonMultipleEquip_Handler : AMHandler<Actor_CannonMultipleEquip>
    {
        protected override async ETTask Run(Session session, Actor_CannonMultipleEquip message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EquipCannonMultiple);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EquipCannonMultiple, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
