/*
 * On the exit-room notice, logs at error level and chooses a screen from the current map id. Gold,
 * red-packet and stage maps return to the map screen; the lobby map returns to the lobby screen.
 */
using BDebug = BDFramework.Core.Tools.BDebug;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 退出房间
    /// </summary>
    [MessageHandler]
    public class Actor_GamerExitRoom_NttHandler : AMHandler<Actor_GamerExitRoom_Ntt>
    {
        protected override async ETTask Run(Session session, Actor_GamerExitRoom_Ntt message)
        {
            BDebug.LogError("退出房间");

            // The stored id is cast to MapType. A value matching none of the four cases falls
            // through the switch, so no navigation starts and the handler simply completes.
            switch ((MapType)MapHelper.CurrentMapId)
            {
                case MapType.Gold:
                    // Gold, RedPacket and Stage all make this same call. Changing the destination
                    // for one map type means editing only that case.
                    BDFramework.Mgr.ManagerBase<BDFramework.ScreenView.ScreenViewManager, BDFramework.ScreenView.ScreenViewAttribute>.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Map);
                    break;
                case MapType.RedPacket:
                    BDFramework.Mgr.ManagerBase<BDFramework.ScreenView.ScreenViewManager, BDFramework.ScreenView.ScreenViewAttribute>.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Map);
                    break;
                case MapType.Stage:
                    BDFramework.Mgr.ManagerBase<BDFramework.ScreenView.ScreenViewManager, BDFramework.ScreenView.ScreenViewAttribute>.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Map);
                    break;
                case MapType.Lobby:
                    BDFramework.Mgr.ManagerBase<BDFramework.ScreenView.ScreenViewManager, BDFramework.ScreenView.ScreenViewAttribute>.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Lobby);
                    break;
            }
            await ETTask.CompletedTask;
        }
    }
}
