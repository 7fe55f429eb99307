/*
 * Stores the battery-equip reply, whole, under Msg.EquipBattery in the shared proto data listener
 * service. The handler checks nothing itself and leaves interpreting the result to code that reads
 * that key.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 装备炮台请求返回
    /// </summary>
    public class Actor_BatteryEquip_Handler : AMHandler<Actor_BatteryEquip>
    {
        protected override async ETTask Run(Session session, Actor_BatteryEquip message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EquipBattery);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.EquipBattery, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
