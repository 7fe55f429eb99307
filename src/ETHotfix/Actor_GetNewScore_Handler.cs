/*
 * Despite its class name, handles Actor_JuBaoPenReward. It stores the whole message under
 * Msg.JuBaoPenReward in the shared proto data listener service, adding the key before setting its
 * value.
 */
using ETModel;
using UnityEngine;
using BDFramework.DataListener;
using BDFramework.Mgr;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 巨宝盆奖励请求返回
    /// </summary>
    public class Actor_GetNewScore_Handler : AMHandler<Actor_JuBaoPenReward>
    {
        protected override async ETTask Run(Session session, Actor_JuBaoPenReward message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.JuBaoPenReward);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.JuBaoPenReward, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
