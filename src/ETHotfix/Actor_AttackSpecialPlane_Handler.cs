/*
 * Handles Actor_YaoQianShuReward despite the handler's name. It stores the whole reward message
 * under Msg.YaoQianShu in the shared proto data listener service, adding the key before setting
 * it.
 */
using ETModel;
using UnityEngine;

using BDFramework.DataListener;
using BDFramework.Mgr;

namespace ETHotfix
{
    /// <summary>
    /// 攻击特殊鱼的返回
    /// </summary>
    public class Actor_AttackSpecialPlane_Handler : AMHandler<Actor_YaoQianShuReward>
    {
        protected override async ETTask Run(Session session, Actor_YaoQianShuReward message)
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.YaoQianShu);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.YaoQianShu, message);

            await ETTask.CompletedTask;
        }
    }

}
