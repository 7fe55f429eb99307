/*
 * Stores the gold-update message, whole, under Msg.UpdateGold in the separate "UpdateGold"
 * listener service, not the shared proto service, so only listeners on that named service see it.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 设置玩家金币数量
    /// </summary>
    [MessageHandler]
    public class Actor_UpdateUserGold_Handler : AMHandler<Actor_UpdateUserGold>
    {
        protected override async ETTask Run(Session session, Actor_UpdateUserGold message)
        {
            var Dls = DataListenerServer.GetService("UpdateGold");
            DataListenerTools.AddData(Dls, Msg.UpdateGold);
            DataListenerTools.SetData(Dls, Msg.UpdateGold, message);

            await ETTask.CompletedTask;
        }
    }
}
