/*
 * Handles Actor_YaoQianShuReward messages by publishing the whole message under Msg.YaoQianShu on
 * the shared proto data listener server, adding the key before setting its value.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class Actor_YaoQianShu_Handler : AMHandler<Actor_YaoQianShuReward>
    {
        protected override async ETTask Run(Session session, Actor_YaoQianShuReward message)
        {
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.YaoQianShu);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.YaoQianShu, message, true);
            await ETTask.CompletedTask;
        }
    }
}
