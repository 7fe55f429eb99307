/*
 * When a player-ready notice of type Actor_GamerReady_MeldaVex arrives, only logs the handler's
 * name and changes no state.
 */
using BDFramework;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩家准备
    /// </summary>
    [MessageHandler]
    public class Actor_GamerReady_NttHandler : AMHandler<Actor_GamerReady_MeldaVex>
    {
        protected override async ETTask Run(Session session, Actor_GamerReady_MeldaVex message)
        {
            BDebug.Log("Actor_GamerReady_NttHandler");

            await ETTask.CompletedTask;
        }
    }
}
