/*
 * Stores each monster-attack message, unchanged and whole, under Msg.AttackMonster in the shared
 * proto data listener service. Code reading that key gets the latest message.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 玩家击杀怪物的请求
    /// </summary>
    public class Actor_AttackMonster_Handler : AMHandler<Actor_AttackMonster>
    {
        protected override async ETTask Run(Session session, Actor_AttackMonster message)
        {
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AttackMonster);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AttackMonster, message);

            await ETTask.CompletedTask;
        }
    }

}
