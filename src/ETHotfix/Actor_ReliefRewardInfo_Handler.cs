/*
 * Reacts to Actor_ReliefRewardInfo by opening the Win_Relief window on the top UI layer and then
 * passing the whole message to that window as a ReliefGold UI message.
 */
using BDFramework.Mgr;
using BDFramework.UFlux;
using BDFramework.UI;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_ReliefRewardInfo_Handler : AMHandler<Actor_ReliefRewardInfo>
    {
        protected override async ETTask Run(Session session, Actor_ReliefRewardInfo message)
        {
            ManagerBase<UIManager, UIAttribute>.Inst.ShowWindow(WinEnum.Win_Relief, true, UILayer.Top);
            var uiMsg = new UIMessageData(WinMsg.ReliefGold, message);
            ManagerBase<UIManager, UIAttribute>.Inst.SendMessage(WinEnum.Win_Relief, uiMsg);

            // Each relief message also writes false under Msg.AutoAttackChange on the custom
            // listener server, not the proto one, adding the key before setting it.
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.AutoAttackChange, false, true);
            await ETTask.CompletedTask;
        }
    }

}
