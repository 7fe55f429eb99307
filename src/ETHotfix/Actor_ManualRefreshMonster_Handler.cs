/*
 * Handles Actor_ManualRefreshMonster messages by looking up the listener service named
 * "ManualRefreshMonster" instead of the shared proto server, then publishing only message.Monsters
 * under Msg.ManualRefreshMonster after adding the key.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler()]
    public class Actor_ManualRefreshMonster_Handler : AMHandler<Actor_ManualRefreshMonster>
    {
        protected override async ETTask Run(Session session, Actor_ManualRefreshMonster message)
        {
            var dataListenerServer = BDFramework.DataListener.DataListenerServer.GetService("ManualRefreshMonster");
            BDFramework.DataListener.DataListenerTools.AddData(dataListenerServer, Msg.ManualRefreshMonster);
            BDFramework.DataListener.DataListenerTools.SetData(dataListenerServer, Msg.ManualRefreshMonster, message.Monsters, true);
            await ETTask.CompletedTask;
        }
    }
}
