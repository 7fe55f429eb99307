/*
 * Stores the boss-help message, unchanged and whole, under Msg.GameBossHelp in the shared proto
 * data listener service. The key is added before its value is set; nothing else is updated here.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 金蟾求助
    /// </summary>
    public class Actor_GameBossHelp_Handler : AMHandler<Actor_GameBossHelp>
    {
        protected override async ETTask Run(Session session, Actor_GameBossHelp message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GameBossHelp);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GameBossHelp, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
