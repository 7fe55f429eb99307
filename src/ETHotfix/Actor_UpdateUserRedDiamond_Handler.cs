/*
 * Stores the red-diamond update message, whole, under Msg.UpdateRedDiamond in the named
 * "UpdateRedDiamond" listener service. It mirrors the gold handler and does not use the shared
 * proto data listener service.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 设置玩家红钻数量
    /// </summary>
    [MessageHandler]
    public class Actor_UpdateUserRedDiamond_Handler : AMHandler<Actor_UpdateUserRedDiamond>
    {
        /// <summary>
        /// 设置玩家红钻数量
        /// </summary>
        protected override async ETTask Run(Session session, Actor_UpdateUserRedDiamond message)
        {
            var Dls = DataListenerServer.GetService("UpdateRedDiamond");
            DataListenerTools.AddData(Dls, Msg.UpdateRedDiamond);
            DataListenerTools.SetData(Dls, Msg.UpdateRedDiamond, message);

            await ETTask.CompletedTask;
        }
    }
}
