/*
 * Stores the server configuration reply, whole, under the key Msg.Actor_GetServerConfig in the
 * shared proto data listener service. This key is named after the message type, unlike most keys
 * here.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 获取服务器配置请求返回
    /// </summary>
    public class Actor_GetServerConfig_Handle : AMHandler<Actor_GetServerConfig>
    {
        protected override async ETTask Run(Session session, Actor_GetServerConfig message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Actor_GetServerConfig);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.Actor_GetServerConfig, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
