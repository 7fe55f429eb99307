/*
 * Stores the leaderboard reply, whole, under Msg.Rank in the shared proto data listener service.
 * Each new reply replaces the value under that key; sorting and display are left to the key's
 * readers.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 获取排行榜请求返回
    /// </summary>
    public class Actor_GetRank_Handler : AMHandler<Actor_GetRank>
    {
        protected override async ETTask Run(Session session, Actor_GetRank message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Rank);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Rank, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
