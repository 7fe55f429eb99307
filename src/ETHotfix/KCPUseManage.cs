/*
 * The connection manager's parts: KCPUseManage holds the state and dispose components that
 * KCPMgrComponentAwakeSystem adds to it.
 */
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
    }
}
