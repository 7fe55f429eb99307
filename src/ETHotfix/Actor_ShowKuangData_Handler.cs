/*
 * Handles Actor_ShowKuangData messages by publishing the whole message under Msg.KuangData on the
 * shared proto data listener server, adding the key before setting its value.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
	public class Actor_ShowKuangData_Handler : AMHandler<Actor_ShowKuangData>
	{
		protected override async ETTask Run(Session session, Actor_ShowKuangData message)
		{
            BDFramework.DataListener.DataListenerTools.AddData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.KuangData);
            BDFramework.DataListener.DataListenerTools.SetData(DataListenerComponent.Instance.ProtoDataListenerServer, Msg.KuangData, message, true);
            await ETTask.CompletedTask;
        }
    }
}
