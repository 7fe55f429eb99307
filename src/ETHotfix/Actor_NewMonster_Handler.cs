/*
 * Handles Actor_NewMonster messages by looking up the listener service named "AutoRefreshMonster"
 * instead of the shared proto server, then publishing only message.Monsters under
 * Msg.AutoRefreshMonster after adding the key.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler()]
    public class Actor_NewMonster_Handler : AMHandler<Actor_NewMonster>
    {
        protected override async ETTask Run(Session session, Actor_NewMonster message)
        {
            var dataListenerServer = BDFramework.DataListener.DataListenerServer.GetService("AutoRefreshMonster");
            BDFramework.DataListener.DataListenerTools.AddData(dataListenerServer, Msg.AutoRefreshMonster);
            BDFramework.DataListener.DataListenerTools.SetData(dataListenerServer, Msg.AutoRefreshMonster, message.Monsters, true);
            await ETTask.CompletedTask;
        }
    }
}
