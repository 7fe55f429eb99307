/*
 * Replaces the cached battery list in MapHelper.BatteryInfos with the server's full list. It then
 * stores the whole message under Msg.BatteryInfo and raises the BatteryLoadAll event with the same
 * list.
 */
using System;
using System.Collections.Generic;
using BDebug = BDFramework.Core.Tools.BDebug;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 初始化全部炮台
    /// </summary>
    public class Actor_GetBatteryInfo_Handler : AMHandler<Actor_GetBatteryInfo>
    {
        private bool IsGet;
        protected override async ETTask Run(Session session, Actor_GetBatteryInfo message)
        {
            IsGet = true;
            #region 数据接收
            BDebug.Log("BatteryCount:" + message.Batterys.Count);
            // Clearing before AddRange makes the cache a replacement rather than an append. A
            // repeated message leaves one copy of each battery, not two.
            MapHelper.BatteryInfos.Clear();
            MapHelper.BatteryInfos.AddRange(message.Batterys);
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BatteryInfo);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BatteryInfo, message);
            // The event runs only after the cache and listener are filled, so its handlers can
            // read MapHelper.BatteryInfos and see the new list.
            Game.EventSystem.Run(EventIdType.BatteryLoadAll, message.Batterys);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
