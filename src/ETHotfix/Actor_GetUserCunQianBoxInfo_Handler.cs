/*
 * Stores the piggy-bank info message, whole, under Msg.GetCunQianBoxReward in the shared proto
 * data listener service. The key's name says reward, yet this handler fills it with the info
 * message.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 获取用户存钱罐信息
    /// </summary>
    public class Actor_GetUserCunQianBoxInfo_Handler : AMHandler<Actor_GetUserCunQianBoxInfo>
    {
        protected override async ETTask Run(Session session, Actor_GetUserCunQianBoxInfo message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCunQianBoxReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.GetCunQianBoxReward, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
