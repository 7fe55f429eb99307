/*
 * Handles Actor_PaoTaiUnLockPercent messages by publishing the whole message under
 * Msg.PaoTaiUnLockInfo, a differently named key, on the shared proto data listener server, adding
 * the key first.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_PaoTaiUnLockPercent_Handler : AMHandler<Actor_PaoTaiUnLockPercent>
    {
        protected override async ETTask Run(Session session, Actor_PaoTaiUnLockPercent message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PaoTaiUnLockInfo);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.PaoTaiUnLockInfo, message, true);
            await ETTask.CompletedTask;
        }
    }
}
