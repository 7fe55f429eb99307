/*
 * Stores the full exchange-item list message, whole, under Msg.AllExchangeInfo in the shared proto
 * data listener service. Each new message replaces the value held under that key; no local list is
 * kept here.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 初始化全部兑换物品
    /// </summary>
    public class Actor_ExchangeInfo_Handler : AMHandler<Actor_ExchangeInfo>
    {
        protected override async ETTask Run(Session session, Actor_ExchangeInfo message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllExchangeInfo);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllExchangeInfo, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
