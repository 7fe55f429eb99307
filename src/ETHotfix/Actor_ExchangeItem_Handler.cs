/*
 * Stores the exchange reply, whole, under Msg.ExchangeItem in the shared proto data listener
 * service. The key is added first, then set, and result handling is left to code that reads it.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 兑换物品请求返回
    /// </summary>
    public class Actor_ExchangeItem_Handler : AMHandler<Actor_ExchangeItem>
    {
        protected override async ETTask Run(Session session, Actor_ExchangeItem message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.ExchangeItem);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.ExchangeItem, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
