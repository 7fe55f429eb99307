/*
 * On the enter-room notice, shows a success tip, sets Msg.LoginResultMsg to false in the
 * "LoginResultData" service, then starts navigation to the lobby screen.
 */
using BDFramework;
using BDFramework.DataListener;
using BDFramework.Mgr;
using BDFramework.ScreenView;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 玩家进入房间
    /// </summary>
    [MessageHandler]
    public class Actor_GamerEnterRoom_NttHandler : AMHandler<Actor_GamerEnterRoom_Ntt>
    {
        protected override async ETTask Run(Session session, Actor_GamerEnterRoom_Ntt message)
        {
            FlyingComponent.Instance.ShowTips("登录成功！");

            DataListenerTools.AddData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg);
            // The stored value is the literal false, not data from the message. The service is
            // looked up by name again for this call.
            DataListenerTools.SetData(DataListenerServer.GetService("LoginResultData"), Msg.LoginResultMsg, false);

            ScreenViewManager.Inst.MainLayer.BeginNavTo(global::Game.ScreenViewEnum.Lobby);
            await ETTask.CompletedTask;
        }
    }
}
