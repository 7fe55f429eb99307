/*
 * Stores the claimable blessing-card info message, whole, under Msg.GetCardInfo in the shared
 * proto data listener service. The key is added first, then set; the handler reads no fields.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 获取用户可领取福卡信息
    /// </summary>
    public class Actor_GetUserCardInfo_Handler : AMHandler<Actor_GetUserCardInfo>
    {
        protected override async ETTask Run(Session session, Actor_GetUserCardInfo message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCardInfo);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCardInfo, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
