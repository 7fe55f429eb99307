/*
 * Stores the buy reply, unchanged and whole, under Msg.BuyKuang in the shared proto data listener
 * service. The key is added before its value is set, and nothing else is updated locally.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 购买框请求返回
    /// </summary>
    public class Actor_BuyKuang_Handler : AMHandler<Actor_BuyKuang>
    {
        protected override async ETTask Run(Session session, Actor_BuyKuang message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BuyKuang);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.BuyKuang, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
