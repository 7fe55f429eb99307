/*
 * Receives the full bag contents but stores only message.Items, not the message wrapper, under
 * Msg.AllBagInfo in the shared proto data listener service.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 初始化全部物品（背包）
    /// </summary>
    public class Actor_BagInfo_Handler : AMHandler<Actor_BagInfo>
    {
        protected override async ETTask Run(Session session, Actor_BagInfo message)
        {
            //数据监听
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllBagInfo);
            // Readers of Msg.AllBagInfo get the item collection itself.
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.AllBagInfo, message.Items);

            await ETTask.CompletedTask;
        }
    }
}
