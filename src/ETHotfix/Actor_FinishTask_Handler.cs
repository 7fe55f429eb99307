/*
 * Stores the task-completion reply, whole, under Msg.FinishTask in the shared proto data listener
 * service. The handler neither inspects the reply nor changes any other state before completing.
 */
using BDFramework.DataListener;
using BDFramework.Mgr;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    /// <summary>
    /// 任务完成请求返回
    /// </summary>
    public class Actor_FinishTask_Handler : AMHandler<Actor_FinishTask>
    {
        protected override async ETTask Run(Session session, Actor_FinishTask message)
        {
            #region 数据接收
            DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.FinishTask);
            DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.FinishTask, message);
            #endregion

            await ETTask.CompletedTask;
        }
    }
}
