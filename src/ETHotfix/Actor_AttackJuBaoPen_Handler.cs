/*
 * Receives the treasure-bowl death message and stores the whole message under Msg.JuBaoPen in the
 * shared proto data listener service. The key is added first, then its value is set.
 */
using ETModel;
using UnityEngine;

using BDFramework.DataListener;
using BDFramework.Mgr;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 玩家击杀巨宝盆的请求
    /// </summary>
    public class Actor_AttackJuBaoPen_Handler : AMHandler<Actor_JuBaoPenDeath>
    {
        protected override async ETTask Run(Session session, Actor_JuBaoPenDeath message)
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.JuBaoPen);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.JuBaoPen, message);

            await ETTask.CompletedTask;
        }
    }

}
