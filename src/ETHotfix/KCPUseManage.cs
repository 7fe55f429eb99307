/*
 * The gate session's connection parts: KCPUseManage holds the state and dispose components that
 * KCPMgrComponentAwakeSystem adds to it; KCPLocalizationDispose posts Msg.UserIsOffLine when the
 * session goes with an error (network lost or connection dropped).
 */
using BDFramework.DataListener;

namespace ETHotfix
{
    public class KCPUseManage : Entity
    {
        public void Awake()
        {
        }
    }

    public class KCPStateManage : Component
    {
        public void Awake()
        {
        }
    }

    public class KCPLocalizationDispose : Component
    {
        public void Awake()
        {
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            if ((Entity.Entity as Session)?.session.Error != 0)
            {
                DataListenerTools.AddData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.UserIsOffLine);
                DataListenerTools.SetData(DataListenerComponent.Instance.CustomDataListenerServer, Msg.UserIsOffLine, "", true);
            }
        }
    }
}
