/*
 * Keeps a session alive and drops it when the device loses its network. Awake starts a one-second
 * reachability poll and then enters a loop that waits ten seconds and sends the shared heartbeat
 * message, until the component is disposed. The poll disposes the session with an error code as
 * soon as the SDK reports NotReachable, and that disposal ends the poll's own loop on its next
 * pass.
 */
using System;
using System.Linq;
using ETModel;
using BDebug = BDFramework.Debug.BDebug;

namespace ETHotfix
{
    [ObjectSystem]
    public class HeartbeatComponentAwakeSystem : AwakeSystem<HeartbeatComponent>
    {
        /// <summary>
        /// A single message instance is reused for every send, whichever session sends it.
        /// </summary>
        public static C2G_Heartbeat heartBeat=new C2G_Heartbeat();

        public override async void Awake(HeartbeatComponent self)
        {
            Session session = self.Entity as Session;

            // Not awaited, so the reachability poll runs alongside the heartbeat loop instead of
            // before it.
            DetectionNetworkType(session);
            while (true)
            {
                if (self.IsDisposed)
                {
                    break;
                }
                await ETModel.Game.Scene.GetComponent<ETModel.TimerComponent>().WaitAsync(10000);
                if (self.IsDisposed || session.IsDisposed)
                {
                    break;
                }
                session.Send(heartBeat);
                BDebug.Log("发送心跳");
            }
        }
        
        /// <summary>
        /// 检测网络信号,断网就断开连接
        /// </summary>
        /// <param name="session"></param>
        public async void DetectionNetworkType(Session session)
        {
            while (true)
            {
                if (session.IsDisposed)
                {
                    break;
                }
                await ETModel.Game.Scene.GetComponent<ETModel.TimerComponent>().WaitAsync(1000);
                if (ETModel.Single<ETModel.SdkMgr>.Ins.GetNetworkInfo() == UnityEngine.NetworkReachability.NotReachable)
                {
                    session.session.Error = 10050;
                    session.Dispose();
                }
            }
        }
    }
    public class HeartbeatComponent: Component
    {
        
    }
}
