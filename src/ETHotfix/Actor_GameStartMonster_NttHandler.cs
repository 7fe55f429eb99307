/*
 * Puts only message.Monsters from the game-start notice into the "AutoRefreshMonster" listener
 * service under Msg.AutoRefreshMonster. Unlike the boss-attack reply, this handler has no error
 * branch.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_GameStartMonster_NttHandler : AMHandler<Actor_GameStartMonster_Ntt>
    {
        protected override async ETTask Run(Session session, Actor_GameStartMonster_Ntt message)
        {
            var Dls = DataListenerServer.GetService("AutoRefreshMonster");
            DataListenerTools.AddData(Dls, Msg.AutoRefreshMonster);
            DataListenerTools.SetData(Dls, Msg.AutoRefreshMonster, message.Monsters);
            await ETTask.CompletedTask;
        }
    }
}
