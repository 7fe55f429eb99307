/*
 * Stores the user's gift-pack details message, whole, under Msg.UserChargeDetails in the shared
 * proto data listener service. The handler does no checking and keeps no local copy beyond that
 * listener entry.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 获取用户礼包信息
    /// </summary>
    public class Actor_GetUserChargeDetails_Handler : AMHandler<Actor_GetUserChargeDetails>
    {
        protected override async ETTask Run(Session session, Actor_GetUserChargeDetails message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserChargeDetails);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.UserChargeDetails, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
