/*
 * Handles the server's boss-attack reply. When Error is zero, it stores the returned monster list
 * under Msg.ManualRefreshMonster in the "ManualRefreshMonster" listener service.
 */
using ETModel;
using UnityEngine;

using BDFramework.DataListener;
using BDFramework.Mgr;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_AttackBossMonster_Handler : AMHandler<Actor_AttackBossMonster>
    {
        protected override async ETTask Run(Session session, Actor_AttackBossMonster message)
        {
            // A zero Error means success. Any other value skips the data update and only shows the
            // server's message text as a tip.
            if (message.Error == 0)
            {
                var Dls = DataListenerServer.GetService("ManualRefreshMonster");
                DataListenerTools.AddData(Dls, Msg.ManualRefreshMonster);
                DataListenerTools.SetData(Dls, Msg.ManualRefreshMonster, message.Monsters);
            }
            else
            {
                FlyingComponent.Instance.ShowTips(message.Message);
            }

            // No real asynchronous work happens here; awaiting a completed task only satisfies the
            // async override.
            await ETTask.CompletedTask;
        }
    }

}
