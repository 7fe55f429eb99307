/*
 * Replaces the cached cannon-multiple list in MapHelper.CannonMultipleInfos with the server's
 * list, then stores the whole message under Msg.CannonMultipleInfos in the shared proto data
 * listener service.
 */
using System.Collections.Generic;
using BDebug = BDFramework.Core.Tools.BDebug;
using System;
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 初始化全部炮倍
    /// </summary>
    public class Actor_GetCannonMultipleInfo_Handler : AMHandler<Actor_GetCannonMultipleInfo>
    {
        protected override async ETTask Run(Session session, Actor_GetCannonMultipleInfo message)
        {
            #region 数据接收
            BDebug.Log("CannonMultipleCount:" + message.CannonMultiples.Count);
            // Clear then AddRange swaps in the new list. If the server sends three entries after
            // five were cached, the cache holds exactly those three. No event is raised
            // afterwards.
            MapHelper.CannonMultipleInfos.Clear();
            MapHelper.CannonMultipleInfos.AddRange(message.CannonMultiples);
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.CannonMultipleInfos);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.CannonMultipleInfos, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
